using UnityEngine;

public class Generator2 : MonoBehaviour
{
    public GameObject boll;
    public GameObject boll2;
    public float timer;

    public float startTime = 3f;

    public int Cubecount = 1;
    // Start is called before the first frame update
    void Start()
    {
        timer = startTime;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;

        // Only the last half second of each cycle spawns boll, once per frame.
        if (timer <= 0.5)
        {
            Instantiate(boll, new Vector3(0, Random.Range(100, -100), 0), Quaternion.identity);
        }
        // boll2 spawns in the last second of each cycle, as Generator1's boll does.
        if (timer <= 1)
        {
            Instantiate(boll2, new Vector3(0, Random.Range(80, -80), 0), Quaternion.identity);
        }
        if (timer < 0)
        {
            timer = startTime;
        }
    }
}
