/*
 * Each click flips the saved Sound setting, where an unset setting counts as on. It updates the
 * label and stops or plays the AudioManager's "BackgroundMusic" to match.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SoundChange : MonoBehaviour
{
    public Text soundText;
    private AudioManager audioManager;

    public void Start()
    {
        audioManager = FindObjectOfType<AudioManager>();
    }

    public void OnSoundClick()
    {

        // A stored value other than 0 or 1 matches neither branch, so a click then does nothing.
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            PlayerPrefs.SetInt("Sound", 0);
            soundText.text = "Sound : Off";
            audioManager.Stop("BackgroundMusic");
        }
        else if (PlayerPrefs.GetInt("Sound", 1) == 0)
        {
            PlayerPrefs.SetInt("Sound", 1);
            soundText.text = "Sound : On";
            audioManager.Play("BackgroundMusic");

        }


    }

    // Update is called once per frame
    void Update()
    {

    }
}
