using UnityEngine;
using UnityEngine.UI;

public class Result : MonoBehaviour
{
    public Text Timeresult;
    public Text Scoreresult;
    public Text Pushcount;
    // Start is called before the first frame update
    void Start()
    {
        // Reads statics left by TimeScript and playerScript in the previous scene. "N0" rounds to
        // whole numbers.
        Timeresult.text = "じかん： " + TimeScript.getTime().ToString("N0") + " びょう!";
        Scoreresult.text = "とくてん： " + TimeScript.getPoint().ToString("N0") + " てん!";
        Pushcount.text = "押した回数：" + playerScript.getpushcount().ToString("N0") + "かい！";
    }

    // Update is called once per frame
    void Update()
    {

    }
}
