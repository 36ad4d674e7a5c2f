/*
 * Any collider entering this trigger sets gameOver and asks the TutorialManager to restart, which
 * reloads the scene after one second.
 */
using UnityEngine;

public class TutorialGameOverChecker : MonoBehaviour
{

    [HideInInspector]
    public bool gameOver;
    private TutorialManager gameManager;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<TutorialManager>();
    }


    void OnTriggerEnter()
    {
        gameOver = true;

        if (gameOver)
        {
            Debug.Log("Restarting Game");
            gameManager.restartGame();
        }

    }
}
