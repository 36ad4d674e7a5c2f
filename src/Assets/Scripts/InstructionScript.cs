/*
 * Freezes the tutorial for two seconds while this instruction object is shown. Start makes the
 * TutorialPlayer's Rigidbody kinematic and disables its movement, the tutorial platform spawner
 * and the TutorialManager. The delayed playTutorial then hides this object and turns all of them
 * back on.
 */
using UnityEngine;

public class InstructionScript : MonoBehaviour
{
    private PlayerMovement playerMovement;
    private Rigidbody player;
    private TutorialPlatformManager platformManager;
    private TutorialManager tutorialManager;

    void Start()
    {
        playerMovement = GameObject.FindGameObjectWithTag("TutorialPlayer").GetComponent<PlayerMovement>();
        platformManager = FindObjectOfType<TutorialPlatformManager>();
        tutorialManager = FindObjectOfType<TutorialManager>();
        player = GameObject.FindGameObjectWithTag("TutorialPlayer").GetComponent<Rigidbody>();

        player.isKinematic = true;
        tutorialManager.enabled = false;
        platformManager.enabled = false;
        playerMovement.enabled = false;
        // Invoke finds the method by its string name, so playTutorial must keep this name.
        Invoke("playTutorial", 2);

    }
    void playTutorial() {
        gameObject.SetActive(false);
        player.isKinematic = false;
        playerMovement.enabled = true;
        platformManager.enabled = true;
        tutorialManager.enabled = true;
    }
}
