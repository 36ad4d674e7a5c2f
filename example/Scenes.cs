/*
 * Build, handed to Engine.Launch, empties panels and makes one scene's objects from its build
 * index, wiring scripts to labels, panels and prefabs through their public fields. Click, Land,
 * Fall and EndDeadCenterAnimation each end with one more frame after their event. They find their
 * targets with FindObjectOfType or tag lookups, which see only active objects, so the button,
 * panel or trigger they need must be shown when they are called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// The engine's part of the game: builds each scene's objects in code, wired as the Unity scene
// holds them (blank placeholder art), steps frames and sends clicks and physics events.
public static class Scenes
{
    /// <summary>
    /// Each Engine.Step advances this many seconds, so one second is 50 frames.
    /// </summary>
    public const float Frame = 0.02f;

    // The panels and hints of the scene, for the example to say which are shown.
    public static readonly List<GameObject> panels = new List<GameObject>();

    public static void Launch()
    {
        // The builder is registered before the first LoadScene, and one frame is stepped before
        // returning.
        Engine.Launch(Build);
        SceneManager.LoadScene(0);
        Engine.Step(Frame);
    }

    public static void Run(float seconds)
    {
        // The count is rounded: 2.5 s gives 125 frames and 0.5 s gives 25, while a length under
        // half a frame gives none.
        for (int frame = 0; frame < Math.Round(seconds / Frame); frame++)
            Engine.Step(Frame);
    }

    // A click on the shown button that holds T, then one frame.
    public static void Click<T>(Action<T> onClick) where T : Object
    {
        // FindObjectOfType gives the first such script on an active object, or null when its
        // button is hidden, and then the lambda's call throws.
        onClick(Object.FindObjectOfType<T>());
        Engine.Step(Frame);
    }

    /// <summary>
    /// The game scene tags its ball Player, while the start screen and tutorial tag theirs
    /// TutorialPlayer; scenes 2 and 4 have neither and give null.
    /// </summary>
    public static GameObject Ball() => GameObject.FindGameObjectWithTag("Player") ?? GameObject.FindGameObjectWithTag("TutorialPlayer");

    // Runs the ball on to the next platform and sends what the physics would: the dead-centre trigger, then the touch.
    public static PlatformCollisionChecker Land(bool deadCenter)
    {
        var ball = Ball().transform;
        // Picks the nearest platform ahead: with the ball at z 0 and platforms at z 5 and 10 it
        // takes 5. Only game platforms carry PlatformCollisionChecker, the prefabs under their
        // inactive holders are skipped, and a platform must exist ahead.
        var platform = Object.FindObjectsOfType<PlatformCollisionChecker>().Where(p => p.transform.position.z > ball.position.z).MinBy(p => p.transform.position.z);
        // Steps until the ball's z reaches the platform's; this relies on the ball moving forward
        // each frame, or the loop never ends.
        while (ball.position.z < platform.transform.position.z)
            Engine.Step(Frame);
        var collider = ball.GetComponent<Collider>();
        // The trigger goes to the DeadCenter child that Platform builds for game platforms.
        if (deadCenter)
            platform.gameObject.GetComponentInChildren<DeadCenterChecker>().gameObject.SendMessage("OnTriggerEnter", collider);
        platform.gameObject.SendMessage("OnCollisionEnter", new Collision { collider = collider });
        Engine.Step(Frame);
        return platform;
    }

    // The ball enters the fall trigger that holds T.
    public static void Fall<T>() where T : Component
    {
        // The message goes straight to the trigger's object, so the ball's real height plays no
        // part; the trigger must be on an active object.
        Object.FindObjectOfType<T>().gameObject.SendMessage("OnTriggerEnter", Ball().GetComponent<Collider>());
        Engine.Step(Frame);
    }

    // The dead-centre panel's animation ends.
    public static void EndDeadCenterAnimation()
    {
        // AfterDeadCenter sits on the dead-centre panel, which starts hidden, so this works only
        // while a dead-centre landing has that panel shown.
        Object.FindObjectOfType<AfterDeadCenter>().gameObject.SendMessage("endDeadCenterUI");
        Engine.Step(Frame);
    }

    static void Build(int scene)
    {
        panels.Clear();
        var ui = Make("Canvas").transform;
        // Build indices: 0 start screen, 1 game, 2 a back button alone, 3 tutorial, 4 options; any
        // other index leaves just the Canvas.
        if (scene == 0)
            StartScreen(ui);
        else if (scene == 1)
            Game(ui);
        else if (scene == 2)
            Add<ReturnToMainMenu>("ReturnToMainMenu", ui);
        else if (scene == 3)
            Tutorial(ui);
        else if (scene == 4)
            Options(ui);
    }

    static void StartScreen(Transform ui)
    {
        Add<HighscoreManager>("HighscoreManager");
        // The one sound, the looping background music, is the entry Program's Show reads as
        // sounds[0].
        Add<AudioManager>("AudioManager").sounds = new[] { new Sound { name = "BackgroundMusic", clip = new AudioClip(), vol = 0.5f, pitch = 1, loop = true } };
        Label("HighScore", ui).gameObject.AddComponent<HighScoreDisp>();
        Ball("TutorialPlayer");
        Add<StartScreenPlatformManager>("Platforms").platformPrefab = Platform("Platform", false);
        var camera = MainCamera();
        camera.AddComponent<TutorialCameraFollowPlayer>();
        camera.AddComponent<BackgroudColorChanger>().color = new[] { new Color(0, 0, 0), new Color(1, 0, 0), new Color(0, 0, 1) };
        // Shown from the start, unlike the hidden panels that Panel makes by default.
        Panel("CurvedArrows", ui, true).AddComponent<CurvedArrowsScript>();
        Add<StartGame>("StartGame", ui);
        Add<ShowTutorial>("ShowTutorial", ui);
        Add<ShowOptions>("ShowOptions", ui);
        Add<ShowCredits>("ShowCredits", ui);
        Add<EndGame>("EndGame", ui);
        Add<ZoomChangeMain>("ZoomChangeMain", ui).zoomBtnText = Label("ZoomLabel", ui);
    }

    static void Options(Transform ui)
    {
        var soundLabel = Label("SoundLabel", ui);
        soundLabel.gameObject.AddComponent<CheckSound>();
        // The same label carries CheckSound and is given to SoundChange as its soundText.
        Add<SoundChange>("SoundChange", ui).soundText = soundLabel;
        Add<ZoomChange>("ZoomChange", ui).zoomBtnText = Label("ZoomLabel", ui);
        Add<ReturnToMainMenu>("ReturnToMainMenu", ui);
    }

    static void Game(Transform ui)
    {
        Ball("Player");
        Add<PlatformManager>("Platforms").platformPrefabs = new[] { Platform("PlatformA", true), Platform("PlatformB", true) };
        Add<GameOverChecker>("FallTrigger").transform.position = new Vector3(0, -20, 0);
        MainCamera().AddComponent<CameraFollowPlayer>();
        var score = Label("Score", ui);
        Add<ScoreManager>("ScoreManager").scoreText = score;
        var deadCenterPanel = Panel("DeadCenterPanel", ui);
        // The panel's AfterDeadCenter is pointed at its own object.
        deadCenterPanel.AddComponent<AfterDeadCenter>().deadCenterUI = deadCenterPanel;
        Add<DeadCenterText>("DeadCenterText").deadCenterDisp = Label("DeadCenterCount", deadCenterPanel.transform);
        Add<ShowDeadCenter>("ShowDeadCenter").deadCenterUI = deadCenterPanel;
        var gameOverPanel = Panel("GameOverPanel", ui);
        Label("FinalScore", gameOverPanel.transform).gameObject.AddComponent<FinalScoreDisplay>();
        Label("HighScore", gameOverPanel.transform).gameObject.AddComponent<HighScoreDisp>();
        Add<RestartGame>("RestartGame", gameOverPanel.transform);
        Add<ReturnToMainMenu>("ReturnToMainMenu", gameOverPanel.transform);
        var gameManager = Add<GameManager>("GameManager");
        gameManager.scoreDisp = score.gameObject;
        gameManager.gameOverUI = gameOverPanel;
        gameManager.deadCenterUI = deadCenterPanel;
        var pausePanel = Panel("PausePanel", ui);
        // A second back button stays hidden until the game is paused; a click picks whichever back
        // button is active and first in creation order.
        Add<ReturnToMainMenu>("ReturnToMainMenu", pausePanel.transform);
        Add<PauseGame>("PauseGame", ui).pauseUI = pausePanel;
    }

    static void Tutorial(Transform ui)
    {
        Ball("TutorialPlayer");
        Add<TutorialPlatformManager>("Platforms").platformPrefab = Platform("Platform", false);
        Add<TutorialManager>("TutorialManager");
        MainCamera().AddComponent<TutorialCameraFollowPlayer>();
        Add<TutorialGameOverChecker>("FallTrigger").transform.position = new Vector3(0, -20, 0);
        Panel("InstructionPanel", ui, true).AddComponent<InstructionScript>();
        var pausePanel = Panel("PausePanel", ui);
        Add<TutorialPauseGame>("TutorialPauseGame", ui).pauseUI = pausePanel;
        Add<ReturnToMainMenu>("ReturnToMainMenu", ui);
    }

    static GameObject Make(string name, Transform parent = null, bool shown = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        // An inactive object hides itself and all its children from FindObjectsOfType and tag
        // lookups.
        go.SetActive(shown);
        return go;
    }

    static T Add<T>(string name, Transform parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static Text Label(string name, Transform parent) => Add<Text>(name, parent);

    static GameObject Panel(string name, Transform parent, bool shown = false)
    {
        var panel = Make(name, parent, shown);
        panels.Add(panel);
        return panel;
    }

    static void Ball(string tag)
    {
        var ball = Add<Rigidbody>("Ball").gameObject;
        ball.tag = tag;
        ball.transform.position = new Vector3(0, 1, 0);
        ball.AddComponent<Collider>();
        ball.AddComponent<PlayerMovement>();
    }

    static GameObject MainCamera()
    {
        var camera = Add<Camera>("Main Camera").gameObject;
        camera.tag = "MainCamera";
        camera.AddComponent<ZoomPositionCamera>();
        return camera;
    }

    // A platform prefab: kept out of the scene under an inactive holder, as a prefab asset is.
    static GameObject Platform(string name, bool deadCenter)
    {
        // Each prefab gets its own inactive holder while the prefab itself stays active, so
        // Instantiate, which copies activeSelf and parents to nothing, yields an active copy.
        var platform = Make(name, Make("Prefab", null, false).transform);
        platform.AddComponent<Collider>();
        if (deadCenter)
        {
            platform.AddComponent<PlatformCollisionChecker>();
            var center = Make("DeadCenter", platform.transform);
            center.AddComponent<Collider>();
            center.AddComponent<Animator>();
            center.AddComponent<DeadCenterChecker>();
        }
        return platform;
    }
}
