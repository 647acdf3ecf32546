/*
 * Counts seconds and accumulates points in static fields reset by Start, redraws the labels each
 * frame with playerScript's push count, and exposes the totals through static getters.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeScript : MonoBehaviour
{

    public static float timer;
    public static float points;

    public Text timeText;
    public Text pointText;
    public Text pushcountText;

    public int time;
    public int point;

    // Start is called before the first frame update
    void Start()
    {
        timer = 0f;
        points = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
        timeText.text = "じかん：" + timer.ToString("N0") + "びょう！";

        // The rate grows with elapsed time, so points total about 0.1×t²: roughly 10 after 10
        // seconds.
        points += timer * Time.deltaTime *0.2f;
        pointText.text = "とくてん：" + points.ToString("N0") + "てん！";

        pushcountText.text = "押した回数：" + playerScript.getpushcount().ToString("N0") + "かい！";

    }

    public static float getTime()
    {
        return timer;
    }
    public static float getPoint()
    {
        return points;
    }
}
