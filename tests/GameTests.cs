using System.Linq;
using UnityEngine;
using Xunit;
using static Screen;
using Object = UnityEngine.Object;

public class GameTests
{
    /// <summary>
    /// Begins a game test as a player would, from a fresh launch and a click on start.
    /// </summary>
    static void StartGame()
    {
        Scenes.Launch();
        Scenes.Click<StartGame>(start => start.onStartClick());
    }

    /// <summary>
    /// The score as shown on screen, including any multiplier suffix such as " x2".
    /// </summary>
    static string ScoreText => Object.FindObjectOfType<ScoreManager>().scoreText.text;

    [Fact]
    public void TiltSteersTheRunningBall()
    {
        StartGame();
        var body = Scenes.Ball().GetComponent<Rigidbody>();
        // Taken before tilting, so the camera can be shown to keep the same offset after the ball
        // veers.
        var offset = CameraToBall;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        Scenes.Run(1);
        // One second of running takes the ball to z 15; the score test's "7" is half of this, cut
        // to a whole number.
        Assert.Equal(15, Ball.z, 3);
        // The expected speed counts 50 pushes of 45 × 0.5 × Scenes.Frame each, one for every frame
        // of the second.
        Assert.Equal(45 * 0.5f * Scenes.Frame * 50, body.velocity.x, 3);
        Assert.True(Ball.x > 0);
        Input.acceleration = new Vector3(-0.5f, 0, 0);
        Scenes.Run(0.5f);
        // Half a second of opposite tilt takes back 25 of those pushes, leaving 50 − 25 = 25.
        Assert.Equal(45 * 0.5f * Scenes.Frame * 25, body.velocity.x, 3);
        Near(offset, CameraToBall);
    }

    [Fact]
    public void PlatformsClimbAheadEndlessly()
    {
        StartGame();
        var platforms = Object.FindObjectOfType<PlatformManager>().transform;
        Assert.Equal(new[] { "PlatformA", "PlatformA", "PlatformA", "PlatformA", "PlatformB" }, platforms.Select(platform => platform.name));
        foreach (var (platform, i) in platforms.Select((platform, i) => (platform, i)))
            Near(new Vector3(0, 1.9f * i, 24 * i), platform.position);
        // After eight seconds the course starts at z 72 instead of 0, three steps of 24 further
        // on, and it still holds five platforms 24 apart.
        Scenes.Run(8);
        Assert.Equal(new[] { "PlatformA", "PlatformB", "PlatformA", "PlatformB", "PlatformA" }, platforms.Select(platform => platform.name));
        Assert.Equal(new[] { 72f, 96f, 120f, 144f, 168f }, platforms.Select(platform => platform.position.z));
    }

    [Fact]
    public void DeadCenterFlashesCountsAndShowsThePanelUntilItsAnimationEnds()
    {
        StartGame();
        var counter = Object.FindObjectOfType<DeadCenterText>();
        var panel = counter.deadCenterDisp.transform.parent.gameObject;
        // A dead-centre landing flashes that platform's animator, counts x1 and opens the
        // counter's panel; the panel closes only once the dead-centre animation ends.
        var platform = Scenes.Land(true).gameObject;
        Assert.Equal("Flash", platform.GetComponentInChildren<Animator>().trigger);
        Assert.Equal("x1", counter.deadCenterDisp.text);
        Assert.True(panel.activeSelf);
        Scenes.EndDeadCenterAnimation();
        Assert.False(panel.activeSelf);

        // Firing the checker's trigger by hand after an off-centre landing must neither raise the
        // count nor reopen the panel.
        var touched = Scenes.Land(false).gameObject;
        touched.GetComponentInChildren<DeadCenterChecker>().gameObject.SendMessage("OnTriggerEnter", Scenes.Ball().GetComponent<Collider>());
        Assert.Equal(1, counter.getDeadCenter());
        Assert.False(panel.activeSelf);

        Scenes.Fall<GameOverChecker>();
        Scenes.Click<RestartGame>(restart => restart.onRestartClick());
        Assert.Equal(0, Object.FindObjectOfType<DeadCenterText>().getDeadCenter());
    }

    [Fact]
    public void ScoreIsHalfTheRunMultipliedFromTwoDeadCenters()
    {
        StartGame();
        Scenes.Run(1);
        // (int)(15 / 2) = 7: the score is half the distance run, cut to a whole number.
        Assert.Equal("7", ScoreText);
        Scenes.Land(true);
        // A single dead centre leaves the score without a multiplier.
        Assert.Equal(((int)(Ball.z / 2)).ToString(), ScoreText);
        Scenes.Land(true);
        // The second dead centre doubles the score and adds the x2 suffix; at z 30, for example,
        // 30 / 2 × 2 gives "30 x2".
        Assert.Equal($"{(int)(Ball.z / 2 * 2)} x2", ScoreText);
    }

    [Fact]
    public void FallEndsTheGameAndKeepsTheBest()
    {
        StartGame();
        Scenes.Land(true);
        Scenes.Fall<GameOverChecker>();
        int best = Object.FindObjectOfType<ScoreManager>().getScore();
        Assert.True(best > 0);
        // Game over shows the score and the best on two lines, hides the running score label and
        // removes every AfterDeadCenter.
        Assert.Equal($"SCORE\n{best}", TextOf<FinalScoreDisplay>());
        Assert.Equal($"HIGH SCORE\n{best}", TextOf<HighScoreDisp>());
        Assert.False(Object.FindObjectOfType<ScoreManager>().scoreText.gameObject.activeSelf);
        Assert.Null(Object.FindObjectOfType<AfterDeadCenter>());
        // A second later the score has not moved, so the run stops counting once the game is over.
        Scenes.Run(1);
        Assert.Equal(best, Object.FindObjectOfType<ScoreManager>().getScore());

        Scenes.Click<RestartGame>(restart => restart.onRestartClick());
        // Restart reloads scene 1 with the score at 0; ending there with 0 leaves the higher best
        // as it was.
        Assert.Equal(1, Scene);
        Assert.Equal("0", ScoreText);
        Scenes.Fall<GameOverChecker>();
        Assert.Equal("SCORE\n0", TextOf<FinalScoreDisplay>());
        Assert.Equal($"HIGH SCORE\n{best}", TextOf<HighScoreDisp>());
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        // The main menu reads the same best, formatted on one line.
        Assert.Equal($"HIGH SCORE:{best}", TextOf<HighScoreDisp>());
    }

    [Fact]
    public void PauseStopsTimeUntilPressedAgain()
    {
        StartGame();
        Scenes.Run(1);
        var pausePanel = Object.FindObjectOfType<PauseGame>().pauseUI;
        Scenes.Click<PauseGame>(pause => pause.onPauseClick());
        // Pausing sets the time scale to 0, so a further second moves neither the ball nor the
        // score.
        Assert.Equal(0, Time.timeScale);
        Assert.True(pausePanel.activeSelf);
        var (z, score) = (Ball.z, ScoreText);
        Scenes.Run(1);
        Assert.Equal((z, score), (Ball.z, ScoreText));
        Scenes.Click<PauseGame>(pause => pause.onPauseClick());
        Assert.Equal(1, Time.timeScale);
        Assert.False(pausePanel.activeSelf);
        Scenes.Run(1);
        Assert.True(Ball.z > z);
        // Leaving from the pause screen must open the main menu, scene 0, and also restore the
        // time scale to 1.
        Scenes.Click<PauseGame>(pause => pause.onPauseClick());
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Assert.Equal((0, 1f), (Scene, Time.timeScale));
    }

    [Fact]
    public void GameCameraStartsAtTheZoomAndFollowsTheBall()
    {
        Scenes.Launch();
        Scenes.Click<ZoomChangeMain>(zoom => zoom.onZoomClick());
        Scenes.Click<StartGame>(start => start.onStartClick());
        // Choosing the zoom on the main menu before starting puts the game camera where the menu
        // camera sits at 2X.
        Near(new Vector3(0, 3.24f, -7.19f), Camera.main.transform.position);
        var offset = CameraToBall;
        Scenes.Run(2);
        Near(offset, CameraToBall);
    }

    [Fact]
    public void KeptOptionManagerPlacesTheGameCameraForTheZoom()
    {
        Scenes.Launch();
        // An OptionManager made before the game loads, with ZoomZ at 1, must outlast the scene
        // change and place the game camera.
        new GameObject("OptionManager").AddComponent<OptionManager>();
        PlayerPrefs.SetInt("ZoomZ", 1);
        // One frame lets the engine wake and start the new object before the game scene loads.
        Scenes.Run(Scenes.Frame);
        Scenes.Click<StartGame>(start => start.onStartClick());
        Near(new Vector3(0, 4.0f, -9.0f), Camera.main.transform.position);
    }
}
