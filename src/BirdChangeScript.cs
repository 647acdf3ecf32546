using UnityEngine;

/// <summary>
/// Shows bird1 while "up" is held and bird2 while "down" is held. Needs an AudioSource on the same
/// object.
/// </summary>
public class BirdChangeScript: MonoBehaviour{
    public GameObject bird1;
    public GameObject bird2;
    public int count;

    private AudioSource audioSource;

    void Start()
    {
        count = 1;
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Input.GetKey("up"))
        {
            bird1.SetActive(true);
            bird2.SetActive(false);

            // Plays once per press, so the clip is not restarted while the key is held.
            if (Input.GetKeyDown("up"))
            {
                audioSource.Play();
            }
        }
        // This check runs after the "up" check, so bird2 is shown when both keys are held.
        if (Input.GetKey("down"))
        {
            bird1.SetActive(false);
            bird2.SetActive(true);
        }

    }

}
