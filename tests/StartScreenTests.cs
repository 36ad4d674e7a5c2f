/*
 * Checks the main menu scene from a fresh launch: the best score it shows and the arrows kept only
 * for low bests, the demo course that climbs under the ball, the fading background, and the
 * buttons that open each scene. It also checks the single background music, and the sound and zoom
 * options that hold across scene changes. BackFromCredits reloads the menu by a round trip through
 * the credits scene; tests use it to make the menu read PlayerPrefs values set after launch.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Screen;
using Object = UnityEngine.Object;

public class StartScreenTests
{
    static void BackFromCredits()
    {
        Scenes.Click<ShowCredits>(credits => credits.onCreditsClick());
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
    }

    [Fact]
    public void StartScreenShowsTheKeptBest()
    {
        Scenes.Launch();
        // No best is stored after a fresh launch, so the label shows 0.
        Assert.Equal("HIGH SCORE:0", TextOf<HighScoreDisp>());
        PlayerPrefs.SetInt("HighScore", 120);
        BackFromCredits();
        Assert.Equal("HIGH SCORE:120", TextOf<HighScoreDisp>());
    }

    [Fact]
    public void CurvedArrowsShowWhileTheBestIsFiftyOrLess()
    {
        Scenes.Launch();
        // 50 is the highest best that keeps the arrows; 51 removes them after the next reload.
        PlayerPrefs.SetInt("HighScore", 50);
        BackFromCredits();
        Assert.NotNull(Object.FindObjectOfType<CurvedArrowsScript>());
        PlayerPrefs.SetInt("HighScore", 51);
        BackFromCredits();
        Assert.Null(Object.FindObjectOfType<CurvedArrowsScript>());
    }

    [Fact]
    public void DemoCourseClimbsUnderTheBallAndMovesOn()
    {
        Scenes.Launch();
        var offset = CameraToBall;
        var platforms = Object.FindObjectOfType<StartScreenPlatformManager>().transform;
        Assert.Equal(5, platforms.Count());
        // Platform i starts under the ball's x, at height 1.55 × i and 21.8 × i ahead; the fifth,
        // i = 4, is at height 6.2 and z 87.2.
        foreach (var (platform, i) in platforms.Select((platform, i) => (platform, i)))
            Near(new Vector3(Ball.x, 1.55f * i, 21.8f * i), platform.position);
        Input.acceleration = new Vector3(0.1f, 0, 0);
        // Four seconds on, the course has moved one step: the first platform is at 21.8 and the
        // last at 5 × 21.8 = 109, right of centre after the tilt to the right.
        Scenes.Run(4);
        Assert.Equal(new[] { 21.8f, 43.6f, 65.4f, 87.2f, 109f }, platforms.Select(platform => (float)System.Math.Round(platform.position.z, 1)));
        Assert.True(platforms.Last().position.x > 0);
        Near(offset, CameraToBall);
    }

    [Fact]
    public void BackgroundFadesThroughTheColoursAndStartsOver()
    {
        Scenes.Launch();
        // The two samples fall in different stages of the fade: at 15 seconds red and blue are
        // both between 0.4 and 0.6, while at 25 seconds blue is 0.
        Scenes.Run(15);
        var colour = Camera.main.backgroundColor;
        Assert.InRange(colour.r, 0.4f, 0.6f);
        Assert.InRange(colour.b, 0.4f, 0.6f);
        Scenes.Run(10);
        colour = Camera.main.backgroundColor;
        Assert.InRange(colour.r, 0.4f, 0.6f);
        Assert.Equal(0, colour.b);
    }

    [Fact]
    public void MenuButtonsOpenTheirScenesAndReturn()
    {
        Scenes.Launch();
        Scenes.Click<EndGame>(exit => exit.onExitClick());
        Assert.True(Application.quitRequested);
        // Scenes by build index: 0 main menu, 1 game, 2 credits, 3 tutorial, 4 options.
        Scenes.Click<ShowTutorial>(tutorial => tutorial.showTutorial());
        Assert.Equal(3, Scene);
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Scenes.Click<ShowOptions>(options => options.onOptionsClick());
        Assert.Equal(4, Scene);
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Assert.Equal(0, Scene);
        Scenes.Click<ShowCredits>(credits => credits.onCreditsClick());
        Assert.Equal(2, Scene);
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Scenes.Click<StartGame>(start => start.onStartClick());
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void OneMusicPlaysFromLaunchOn()
    {
        Scenes.Launch();
        var audio = Object.FindObjectOfType<AudioManager>();
        // The first entry in the manager's sounds is the music, and its source carries that
        // entry's clip and settings.
        var music = audio.sounds[0].source;
        Assert.Same(audio.sounds[0].clip, music.clip);
        Assert.Equal(("BackgroundMusic", 0.5f, 1f, true, true), (music.name, music.volume, music.pitch, music.loop, music.isPlaying));
        // After a menu reload there is still exactly one AudioManager, and playing another sound
        // leaves the music running.
        BackFromCredits();
        Assert.Single(Object.FindObjectsOfType<AudioManager>());
        audio.Play("Applause");
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void SoundOptionStopsAndStartsTheMusicAndHolds()
    {
        Scenes.Launch();
        var music = Object.FindObjectOfType<AudioManager>().sounds[0].source;
        Scenes.Click<ShowOptions>(options => options.onOptionsClick());
        Assert.Equal("Sound : On", TextOf<CheckSound>());
        // Turning sound off stops the music, and the choice holds when the options scene is opened
        // again.
        Scenes.Click<SoundChange>(sound => sound.OnSoundClick());
        Assert.Equal("Sound : Off", TextOf<CheckSound>());
        Assert.False(music.isPlaying);
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Scenes.Click<ShowOptions>(options => options.onOptionsClick());
        Assert.Equal("Sound : Off", TextOf<CheckSound>());
        Assert.False(music.isPlaying);
        // Turning it back on starts the music again.
        Scenes.Click<SoundChange>(sound => sound.OnSoundClick());
        Assert.Equal("Sound : On", TextOf<CheckSound>());
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void ZoomOptionFlipsAndPlacesTheCamera()
    {
        Scenes.Launch();
        Assert.Equal("1X", Object.FindObjectOfType<ZoomChangeMain>().zoomBtnText.text);
        // At 1X the menu camera sits at (0, 4.53, −8.97); at 2X it moves lower and nearer, to (0,
        // 3.24, −7.19).
        Near(new Vector3(0, 4.53f, -8.97f), Camera.main.transform.position);
        Scenes.Click<ZoomChangeMain>(zoom => zoom.onZoomClick());
        Assert.Equal("2X", Object.FindObjectOfType<ZoomChangeMain>().zoomBtnText.text);
        // The main menu's button and the options screen's button share one setting, each showing
        // it in its own label format.
        Scenes.Click<ShowOptions>(options => options.onOptionsClick());
        Assert.Equal("ZOOM: 2X", Object.FindObjectOfType<ZoomChange>().zoomBtnText.text);
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Near(new Vector3(0, 3.24f, -7.19f), Camera.main.transform.position);
        Scenes.Click<ShowOptions>(options => options.onOptionsClick());
        Scenes.Click<ZoomChange>(zoom => zoom.onZoomClick());
        Assert.Equal("ZOOM: 1X", Object.FindObjectOfType<ZoomChange>().zoomBtnText.text);
        Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
        Assert.Equal("1X", Object.FindObjectOfType<ZoomChangeMain>().zoomBtnText.text);
        Near(new Vector3(0, 4.53f, -8.97f), Camera.main.transform.position);
    }
}
