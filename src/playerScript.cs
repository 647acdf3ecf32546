/*
 * Holding Return raises the object and shows bird1; otherwise it falls and shows bird2. Leaving
 * the vertical range of ±50 or touching an answerTag-tagged object loads the Gameover scene. Each
 * fresh Return press increments a static counter that Start resets and other scripts read through
 * getpushcount.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class playerScript : MonoBehaviour
{

    public GameObject bird1;
    public GameObject bird2;

    public string answerTag = "Sasami";

    //押した回数
    public static int pushcount;
    // Start is called before the first frame update
    void Start()
    {
        pushcount = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown counts a press once, unlike the GetKey branch below, which acts on every held
        // frame.
        if (Input.GetKeyDown(KeyCode.Return)) 
        {
            pushcount++;
            Debug.Log(pushcount);
        }

        if (Input.GetKey(KeyCode.Return))
        {
            transform.position += new Vector3(0, 0.4f, 0);

            bird1.SetActive(true);
            bird2.SetActive(false);

        }
        else
        {
            transform.position += new Vector3(0, -0.5f, 0);

            bird1.SetActive(false);
            bird2.SetActive(true);
        }

        if (transform.position.y < -50)
        {
            SceneManager.LoadScene("Gameover");
        }
        //上に行きすぎた時のゲームオーバー
        if (transform.position.y > 50)
        {
            SceneManager.LoadScene("Gameover");
        }
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag(answerTag))
        {
            SceneManager.LoadScene("Gameover");
        }
    }

    public static int getpushcount()
    {
        return pushcount;
    }
}
