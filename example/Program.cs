/*
 * Plays one session by calling the Scenes host, which steps frames and sends clicks and physics
 * events, and Show prints what is up after each step. Every lookup sees only active objects, so
 * each click must come after the scene or panel that holds its button is shown.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

// Starts the game as a fresh launch and plays one short session through its jobs,
// printing after each step what the screen would show. The player log goes to standard error.
Scenes.Launch();
Show("launch: the start screen");
// At 0.02 s a frame this steps 600 frames, because Run rounds the seconds over the frame length to
// a whole count.
Scenes.Run(12);
Show("12 s on: the demo ball runs over its platforms, the background fades");
Scenes.Click<ZoomChangeMain>(zoom => zoom.onZoomClick());
Show("zoom button: 2X");
Scenes.Click<ShowOptions>(options => options.onOptionsClick());
Show("options");
Scenes.Click<SoundChange>(sound => sound.OnSoundClick());
Show("sound off");
Scenes.Click<SoundChange>(sound => sound.OnSoundClick());
Show("sound on");
Scenes.Click<ZoomChange>(zoom => zoom.onZoomClick());
Show("zoom 1X");
Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
Scenes.Click<ShowCredits>(credits => credits.onCreditsClick());
Show("credits");
Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
Scenes.Click<ShowTutorial>(tutorial => tutorial.showTutorial());
Show("tutorial: the instructions, the ball held");
Scenes.Run(2.5f);
Show("tutorial 2.5 s on: the practice run");
Scenes.Click<TutorialPauseGame>(pause => pause.onPauseClick());
Scenes.Run(1);
Show("tutorial paused");
Scenes.Click<TutorialPauseGame>(pause => pause.onPauseClick());
Scenes.Fall<TutorialGameOverChecker>();
Scenes.Run(1);
Show("tutorial: a fall, and 1 s later it starts over");
Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
Scenes.Click<ZoomChangeMain>(zoom => zoom.onZoomClick());
Scenes.Click<StartGame>(start => start.onStartClick());
Show("the game, zoomed 2X");
// Each tilt lasts 25 frames, and acceleration is zeroed afterwards so the later landings step with
// no sideways input.
Input.acceleration = new Vector3(0.2f, 0, 0);
Scenes.Run(0.5f);
Input.acceleration = new Vector3(-0.2f, 0, 0);
Scenes.Run(0.5f);
Input.acceleration = new Vector3();
Show("tilted right, then left");
Scenes.Land(true);
Show("landed in a dead centre");
// This finds the AfterDeadCenter only while its panel is active, so it must follow a landing that
// showed that panel.
Scenes.EndDeadCenterAnimation();
Scenes.Land(true);
Show("a second dead centre: the score multiplies");
Scenes.EndDeadCenterAnimation();
Scenes.Land(false);
Show("landed off centre");
Scenes.Click<PauseGame>(pause => pause.onPauseClick());
Scenes.Run(1);
Show("paused");
Scenes.Click<PauseGame>(pause => pause.onPauseClick());
Scenes.Fall<GameOverChecker>();
Show("a fall: game over");
Scenes.Click<RestartGame>(restart => restart.onRestartClick());
Show("restart");
Scenes.Click<PauseGame>(pause => pause.onPauseClick());
Scenes.Click<ReturnToMainMenu>(back => back.onReturnClick());
Show("the main menu with the new best");
Scenes.Click<EndGame>(exit => exit.onExitClick());
Console.WriteLine($"exit: quit asked {Application.quitRequested}");

static void Show(string step)
{
    Console.WriteLine($"== {step}");
    Console.WriteLine($"   scene {SceneManager.GetActiveScene().buildIndex}, time scale {Time.timeScale}");
    // Only texts on active objects are found, so labels under hidden panels drop out; line breaks
    // are flattened to keep one line per text.
    foreach (var text in Object.FindObjectsOfType<Text>().Where(text => text.enabled && text.text != ""))
        Console.WriteLine($"   text: {text.text.Replace("\n", " ")}");
    var shown = Scenes.panels.Where(panel => panel.activeInHierarchy).Select(panel => panel.name);
    if (shown.Any())
        Console.WriteLine($"   shown: {string.Join(", ", shown)}");
    // Scenes 2 and 4 are built with no camera or ball, so both are printed only when a main camera
    // exists.
    if (Camera.main != null)
        Console.WriteLine($"   camera {Camera.main.transform.position} {Camera.main.backgroundColor}, ball {Scenes.Ball().transform.position}");
    // The AudioManager is built only on the start screen, so later scenes find it only if that
    // object outlived the scene change.
    var music = Object.FindObjectOfType<AudioManager>().sounds[0].source;
    Console.WriteLine($"   music {music.name} {(music.isPlaying ? "playing" : "stopped")}");
}
