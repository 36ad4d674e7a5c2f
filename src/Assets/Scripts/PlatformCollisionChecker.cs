using UnityEngine;

public class PlatformCollisionChecker : MonoBehaviour
{
    DeadCenterChecker deadCenterChecker;
    // Start is called before the first frame update
    void Start()
    {
        deadCenterChecker = gameObject.GetComponentInChildren<DeadCenterChecker>();
    }

    private void OnCollisionEnter(Collision other) {
        if (other.collider.CompareTag("Player"))
            deadCenterChecker.enabled = false;
    }
}
