using UnityEngine;

public class CameraFollowPlayer : MonoBehaviour
{
    private GameObject player;
    private Vector3 offset;
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        offset = player.transform.position - transform.position;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (player != null)
            transform.position = player.transform.position - offset;
        else
            Debug.Log("not following player.");
    }
}
