/*
 * The pause button switches between paused, with the flag set, the pause UI shown and time scale
 * 0, and running, which is the reverse.
 */
using UnityEngine;

public class TutorialPauseGame : MonoBehaviour
{

    private TutorialManager gameManager;
    public GameObject pauseUI;
    // Start is called before the first frame update
    void Start()
    {
        gameManager = FindObjectOfType<TutorialManager>();
    }

    public void onPauseClick()
    {
        // The flag and the time scale must agree. If they don't, for example when time scale holds
        // some other value, a click changes nothing.
        if (gameManager.getPause() == true && Time.timeScale == 0)
        {
            gameManager.setPause(false);
            pauseUI.SetActive(false);
            Time.timeScale = 1;
        }
        else if (gameManager.getPause() == false && Time.timeScale == 1)
        {
            gameManager.setPause(true);
            pauseUI.SetActive(true);
            Time.timeScale = 0;

        }
    }
}
