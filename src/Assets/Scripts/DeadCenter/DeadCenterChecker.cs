/*
 * When a Player-tagged collider enters this trigger, it plays the Flash animation, adds one to the
 * dead-center count and shows the dead-center UI. The scene's DeadCenterText and ShowDeadCenter
 * are looked up in Start, so both must exist before any trigger fires.
 */
using UnityEngine;

public class DeadCenterChecker : MonoBehaviour
{
    private ShowDeadCenter showDeadCenter;
    private DeadCenterText deadCenterText;
    private Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        deadCenterText = FindObjectOfType<DeadCenterText>();
        showDeadCenter = FindObjectOfType<ShowDeadCenter>();
        anim = gameObject.GetComponent<Animator>();
    }

    private void OnTriggerEnter(Collider other) {
        if (other.CompareTag("Player")){
            anim.SetTrigger("Flash");
            Debug.Log("Flashing");
            deadCenterText.addDeadCenter();
            showDeadCenter.deadCenter();
        }
    }
}
