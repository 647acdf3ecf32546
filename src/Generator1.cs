using UnityEngine;

public class Generator1 : MonoBehaviour
{
    public GameObject boll;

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

        // With startTime 3, this spawns one object per frame for the last second of each 3-second
        // cycle.
        if (timer <= 1)
        {
            // Integer overload of Random.Range, so y is a whole number.
            Instantiate(boll, new Vector3(0, Random.Range(1000, -1000), 0), Quaternion.identity);
        }

        // Reset comes after the spawn check, so the frame that crosses zero still spawns.
        if(timer < 0)
        {
            timer = startTime;
        }
    }
}
