/*
 * Hides the assigned dead-center UI object when endDeadCenterUI is called.
 */
using UnityEngine;

public class AfterDeadCenter : MonoBehaviour
{
    public GameObject deadCenterUI;

    public void endDeadCenterUI()
    {
        deadCenterUI.SetActive(false);
    }
}
