/*
 * Slides the object right by 0.1 units per frame and destroys it after destoryTIme seconds.
 */
using UnityEngine;

public class move : MonoBehaviour
{
    public float speed = 2f;

    public float destoryTIme = 10f;

    Rigidbody rb;

    void Start()
    {
        Destroy(gameObject, destoryTIme);
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(0.1f, 0, 0);
    }
}
