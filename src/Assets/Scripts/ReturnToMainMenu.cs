/*
 * Restores a time scale of 1, undoing any pause, then loads scene build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReturnToMainMenu : MonoBehaviour
{
    public void onReturnClick()
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
    }
}
