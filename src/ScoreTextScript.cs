/*
 * Drifts a spawned score label upward and removes it after two seconds. Start picks one of four
 * paths at random and schedules dest. Update then moves the label along that path each frame.
 */
using UnityEngine;

public class ScoreTextScript : MonoBehaviour
{
    float startTime;       // 見つかったときの時間
    int ran;
    public float fadeTime = 0.1f; // フェード時間
    bool chara_f;

    score_total score_t;
    string conbo;

    // Use this for initialization
    void Start()
    {
        startTime = Time.time; // 見つかったときの時間を取得
        // Integer Random.Range excludes its upper bound, so ran is 0 to 3.
        ran = Random.Range(0, 4);
        score_t = GameObject.Find("score").GetComponent<score_total>();

        Invoke("dest", 2f);
    }

    // Update is called once per frame
    void Update()
    {
        switch (ran)
        {
            case 0:

                transform.Translate(0, Time.deltaTime * 1.5f, 0);
                break;

            case 1:

                // The 0.0005 sideways step is applied per frame rather than per second. At 60
                // frames a second the label drifts 0.03 units a second, while its rise is scaled
                // by frame time.
                transform.Translate(0.0005f, Time.deltaTime * 1.6f, 0);
                break;

            case 2:

                transform.Translate(-0.0005f, Time.deltaTime * 1.6f, 0);
                break;

            case 3:

                transform.Translate(-0.0005f, Time.deltaTime * 1.5f, 0);
                break;

            case 4:

                transform.Translate(0.0005f, Time.deltaTime * 1.5f, 0);
                break;

        }
    }

    public void dest()
    {
        Object.Destroy(gameObject);
    }

}
