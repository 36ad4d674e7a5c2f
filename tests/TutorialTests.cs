/*
 * Checks the tutorial scene, reached from a fresh launch through the tutorial button: the
 * instructions that hold the ball still for about two seconds, the practice course that climbs
 * straight ahead, the restart a second after a fall, and pausing. The times passed to Scenes.Run
 * straddle each delay, such as 1.9 then 2.1 seconds, so a test sees both sides of it.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Screen;
using Object = UnityEngine.Object;

public class TutorialTests
{
    static void StartTutorial()
    {
        Scenes.Launch();
        Scenes.Click<ShowTutorial>(tutorial => tutorial.showTutorial());
    }

    [Fact]
    public void InstructionsHoldTheBallForTwoSeconds()
    {
        StartTutorial();
        var ball = Scenes.Ball();
        var offset = CameraToBall;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Scenes.Run(1.9f);
        Assert.NotNull(Object.FindObjectOfType<InstructionScript>());
        Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
        Assert.False(ball.GetComponent<PlayerMovement>().enabled || Object.FindObjectOfType<TutorialPlatformManager>().enabled || Object.FindObjectOfType<TutorialManager>().enabled);
        Near(new Vector3(0, 1, 0), Ball);
        // At 2.1 seconds the instructions are gone and all three scripts are enabled; one more
        // second of tilt carries the ball past z 14 and to the right.
        Scenes.Run(0.2f);
        Assert.Null(Object.FindObjectOfType<InstructionScript>());
        Assert.True(ball.GetComponent<PlayerMovement>().enabled && Object.FindObjectOfType<TutorialPlatformManager>().enabled && Object.FindObjectOfType<TutorialManager>().enabled);
        Scenes.Run(1);
        Assert.True(Ball.z > 14 && Ball.x > 0);
        Near(offset, CameraToBall);
    }

    [Fact]
    public void PracticeCourseClimbsAheadEndlessly()
    {
        StartTutorial();
        var platforms = Object.FindObjectOfType<TutorialPlatformManager>().transform;
        Scenes.Run(2.1f);
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Scenes.Run(4);
        Assert.True(Ball.x > 0);
        // Unlike the demo course on the start screen, these platforms stay at x 0 even after the
        // ball drifts right.
        Assert.Equal(new[] { 1.55f, 3.1f, 4.65f, 6.2f, 7.75f }, platforms.Select(platform => (float)System.Math.Round(platform.position.y, 2)));
        Assert.Equal(new[] { 21.8f, 43.6f, 65.4f, 87.2f, 109f }, platforms.Select(platform => (float)System.Math.Round(platform.position.z, 1)));
        Assert.All(platforms, platform => Assert.Equal(0, platform.position.x));
    }

    [Fact]
    public void FallRestartsTheTutorialASecondLater()
    {
        StartTutorial();
        Scenes.Run(3);
        var ball = Scenes.Ball();
        Scenes.Fall<TutorialGameOverChecker>();
        // The ball still exists 0.9 seconds after the fall and is destroyed by 1.1 seconds, when
        // the tutorial reloads with the instructions and the ball back at its start.
        Scenes.Run(0.9f);
        Assert.True(ball != null);
        Scenes.Run(0.2f);
        Assert.True(ball == null);
        Assert.Equal(3, Scene);
        Assert.NotNull(Object.FindObjectOfType<InstructionScript>());
        Near(new Vector3(0, 1, 0), Ball);
    }

    [Fact]
    public void PauseStopsTimeUntilPressedAgain()
    {
        StartTutorial();
        // 2.5 seconds is past the instructions' two, so the ball is moving when the game is
        // paused.
        Scenes.Run(2.5f);
        var pausePanel = Object.FindObjectOfType<TutorialPauseGame>().pauseUI;
        Scenes.Click<TutorialPauseGame>(pause => pause.onPauseClick());
        Assert.Equal(0, Time.timeScale);
        Assert.True(pausePanel.activeSelf);
        float z = Ball.z;
        Scenes.Run(1);
        Assert.Equal(z, Ball.z);
        Scenes.Click<TutorialPauseGame>(pause => pause.onPauseClick());
        Assert.Equal(1, Time.timeScale);
        Assert.False(pausePanel.activeSelf);
        Scenes.Run(1);
        Assert.True(Ball.z > z);
        Scenes.Click<TutorialPauseGame>(pause => pause.onPauseClick());
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Assert.Equal((0, 1f), (Scene, Time.timeScale));
    }
}
