/*
 * Keeps the dead-center count in a static field, so the count outlives scene reloads, and shows it
 * in the assigned Text as "x" followed by the count.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadCenterText : MonoBehaviour
{
    public Text deadCenterDisp;
    private static int deadCenterCount;

    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Resets the count to zero whatever value is passed. GameManager calls this in its Start.
    /// </summary>
    public void setDeadCenter(int _value)
    {
        deadCenterCount = 0;
    }

    public void addDeadCenter(){
        deadCenterCount++;
        deadCenterDisp.text = "x" + deadCenterCount;
    }

    public int getDeadCenter()
    {
        return deadCenterCount;
    }
}
