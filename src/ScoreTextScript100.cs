using UnityEngine;

public class ScoreTextScript100 : MonoBehaviour
{
    float startTime;       // 見つかったときの時間
    public float fadeTime = 0.5f; // フェード時間
    bool chara_f;

    score_total score_t;
    string conbo;

    // Use this for initialization
    void Start()
    {
        startTime = Time.time; // 見つかったときの時間を取得
        score_t = GameObject.Find("score").GetComponent<score_total>();

        // The text lives for 3 s.
        Invoke("dest", 3f);
    }

    // Update is called once per frame
    void Update()
    {

        // This step is per frame and not scaled by deltaTime: at 60 fps it rises 0.06 units/s, so
        // its speed follows the frame rate.
        transform.Translate(0, 0.001f, 0);
    }

    public void dest()
    {
        Object.Destroy(gameObject);
    }
}
