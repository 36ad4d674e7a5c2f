/*
 * Each physics step, it holds the player's forward z speed at 15, keeps the current x and y
 * velocity, and adds sideways velocity from device tilt.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{

    private Rigidbody rb;
    private float forwardForce = 15f;
    private float sidewaysForce = 45f;
    private bool isFlat = true;

    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }


    void FixedUpdate()
    {
        Vector3 dir = Input.acceleration;
          

        // isFlat is only ever true, so the accelerometer vector is always turned 90 degrees about
        // x.
        if (isFlat)
            dir = Quaternion.Euler(90f, 0, 0f) * dir;

        rb.velocity = new Vector3(gameObject.GetComponent<Rigidbody>().velocity.x, gameObject.GetComponent<Rigidbody>().velocity.y, forwardForce);
        // VelocityChange ignores mass. A tilt of 1 adds 45 × deltaTime to x velocity, about 0.9
        // per step at 0.02 s.
        rb.AddForce(dir.x * sidewaysForce * Time.deltaTime,0, 0, ForceMode.VelocityChange);
    }
}
