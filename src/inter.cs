/*
 * Counts scene starts on the shared score object and shows an interstitial ad every third one.
 * Each Start increments score_t.r_in and saves it. When the count reaches 3, it resets to 0, is
 * saved again, and ShowInterstitial is called 1.2 s later.
 */
using UnityEngine;

public class inter : MonoBehaviour
{

    score_total score_t;
    GoogleMobileAdsDemoScript GoogleMobileAdsDemoScript;

    // Use this for initialization
    void Start()
    {

        GoogleMobileAdsDemoScript = GameObject.Find("score").GetComponent<GoogleMobileAdsDemoScript>();

        score_t = GameObject.Find("score").GetComponent<score_total>();
        score_t.r_in = score_t.r_in + 1;
        PlayerPrefs.SetInt("r_in", score_t.r_in);

        if (score_t.r_in == 3)
        {
            score_t.r_in = 0;
            Invoke("inter_s", 1.2f);
            PlayerPrefs.SetInt("r_in", score_t.r_in);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    void inter_s()
    {
        GoogleMobileAdsDemoScript.ShowInterstitial();
    }
}
