/*
 * Writes the scene ScoreManager's score, formatted with "0", under a SCORE heading into this
 * object's Text, once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalScoreDisplay : MonoBehaviour
{

    private Text scoreDisp;
    private ScoreManager scoreManager;
    // Start is called before the first frame update
    void Start()
    {
        scoreDisp = GetComponent<Text>();
        scoreManager = FindObjectOfType<ScoreManager>();
        displayScore();
    }

    void displayScore()
    {
        scoreDisp.text = "SCORE\n" + scoreManager.getScore().ToString("0");
    }
}
