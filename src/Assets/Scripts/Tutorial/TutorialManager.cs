/*
 * Reloads the active scene one second after restartGame is called, and keeps the pause flag that
 * TutorialPauseGame reads and sets.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TutorialManager : MonoBehaviour
{
    private bool gamePause;
    private int restartDelay = 1;
    // Start is called before the first frame update
    void Start()
    {
    }

    public void restartGame()
    {
        // Invoke finds restart by its string name, so renaming it breaks the delayed reload.
        Invoke("restart", restartDelay);
    }

    void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public bool getPause()
    {
        Debug.Log("Pause pressed.");
        return gamePause;
    }

    public void setPause(bool isPause)
    {
        gamePause = isPause;
    }
}
