/*
 * Each physics step recomputes the score from the player's z position. It halves z and multiplies
 * by the dead-center count when that count exceeds 1, then shows the result; getScore returns the
 * last value.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
    private GameObject player;
    private DeadCenterText deadCenterText;
    public Text scoreText;
    private int score;


    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        deadCenterText = FindObjectOfType<DeadCenterText>();

    }

    // Update is called once per frame
    void FixedUpdate()
    {

        if (deadCenterText.getDeadCenter() > 1)
        {
            // For example z = 50 and a count of 3 gives 50 / 2 * 3 = 75, shown as "75 x3".
            score = (int)(player.transform.position.z / 2 * deadCenterText.getDeadCenter());
            scoreText.text = score.ToString() + " x" + deadCenterText.getDeadCenter();
        }
        else
        {
            score = (int)(player.transform.position.z / 2);
            scoreText.text = (score.ToString());
        }

    }

    public int getScore()
    {
        return score;
    }
}
