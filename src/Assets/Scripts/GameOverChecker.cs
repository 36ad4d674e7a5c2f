/*
 * Any collider entering this trigger sets gameOver and calls the scene GameManager's restartGame,
 * which shows the game-over screen.
 */
using UnityEngine;

public class GameOverChecker : MonoBehaviour
{

    [HideInInspector]
    public bool gameOver;
    private GameManager gameManager;

    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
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
