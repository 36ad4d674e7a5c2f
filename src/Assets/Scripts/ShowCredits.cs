/*
 * Loads scene build index 2 when the credits button is clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowCredits : MonoBehaviour
{
    public void onCreditsClick()
    {
        SceneManager.LoadScene(2);
    }
}
