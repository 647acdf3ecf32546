/*
 * Moves the object around a rectangle by a fixed step per frame, timing the legs with an
 * accumulated clock that restarts after 46 seconds.
 */
using UnityEngine;

public class birdScript : MonoBehaviour
{
    public float speed = 1f;
    public float birdtime;

    // Start is called before the first frame update
    void Start()
    {
        transform.position += new Vector3(-10, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        birdtime += Time.deltaTime;
        // Left for 15 s, up for 8, right for 15, down for 8; steps are per frame, not scaled by
        // deltaTime.
        if(birdtime > 0 && birdtime < 15)
        {
            transform.position += new Vector3(-speed, 0, 0);
        }
        if (birdtime > 15 && birdtime < 23)
        {
            transform.position += new Vector3(0, speed, 0);
        }
        if (birdtime > 23 && birdtime < 38)
        {
            transform.position += new Vector3(speed, 0, 0);
        }
        if (birdtime > 38 && birdtime < 46)
        {
            transform.position += new Vector3(0, -speed, 0);
        }
        if(birdtime > 46)
        {
            birdtime = 0;
        }
    }
}
