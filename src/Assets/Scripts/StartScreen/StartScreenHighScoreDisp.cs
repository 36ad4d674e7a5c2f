/*
 * Shows "HIGH SCORE:" followed by the stored high score in this object's Text, set once in Start
 * from the scene's HighscoreManager.
 */
using UnityEngine;
using UnityEngine.UI;


public class StartScreenHighScoreDisp : MonoBehaviour
{
    private HighscoreManager highscoreManager;
    private Text highScoreDisp;

    // Start is called before the first frame update
    void Start()
    {
        highscoreManager = FindObjectOfType<HighscoreManager>();
        highScoreDisp = GetComponent<Text>();
        highScoreDisp.text = "HIGH SCORE:" + highscoreManager.getHighscore().ToString("0");
    }
}
