/*
 * Loads scene build index 1 when the start button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public void onStartClick()
    {
        SceneManager.LoadScene(1);
    }
}
