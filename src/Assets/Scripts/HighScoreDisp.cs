/*
 * Writes the stored high score into this object's Text once, in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HighScoreDisp : MonoBehaviour
{
    HighscoreManager highscoreManager;
    private Text highScoreDisp;
    // Start is called before the first frame update
    void Start()
    {
        highscoreManager = FindObjectOfType<HighscoreManager>();
        highScoreDisp = GetComponent<Text>();

        // Scene build index 0 gets a one-line "HIGH SCORE:" label. Every other scene puts the
        // number on a line below the heading.
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            highScoreDisp.text = "HIGH SCORE:" + highscoreManager.getHighscore().ToString("0");
        }
        else
        {
            highScoreDisp.text = "HIGH SCORE\n" + highscoreManager.getHighscore().ToString("0");
        }
    }
}
