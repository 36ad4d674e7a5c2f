/*
 * In Start it finds the scene's score, high score and dead-center objects and resets the
 * dead-center count. restartGame runs when the game-over trigger fires: it saves a better score,
 * stops scoring, hides the score and dead-center UI and shows the game-over screen without
 * reloading. It also keeps game-on and pause flags and its own static dead-center counter, all
 * with plain getters and setters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public GameObject scoreDisp;
    private ScoreManager scoreManager;
    private HighscoreManager highscoreManager;
    private bool gameOn;
    private bool gamePause;
    private static int deadCenterCount = 1;
    private DeadCenterText deadCenter;
    public GameObject gameOverUI;
    public GameObject deadCenterUI;

    // Start is called before the first frame update
    void Start()
    {
        scoreManager = FindObjectOfType<ScoreManager>();
        highscoreManager = FindObjectOfType<HighscoreManager>();
        deadCenter = FindObjectOfType<DeadCenterText>();
        deadCenter.setDeadCenter(0);
    }

    public void restartGame()
    {
        // Only a strictly higher score is passed on, and setHighscore compares it against the
        // stored value again.
        if (scoreManager.getScore() > highscoreManager.getHighscore())
        {
            highscoreManager.setHighscore(scoreManager.getScore());
        }
        scoreManager.enabled = false;
        scoreDisp.SetActive(false);
        deadCenterUI.SetActive(false);
        gameOverUI.SetActive(true);


    }

    void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void setGame(bool isGameOn)
    {
        gameOn = isGameOn;
    }
    public bool getGame()
    {
        return gameOn;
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

    public void addDeadCenter()
    {
        deadCenterCount++;
    }

    public int getDeadCenter()
    {
        return deadCenterCount;
    }

}
