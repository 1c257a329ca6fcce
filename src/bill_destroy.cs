/*
 * Breaks a building when something enters its trigger and rebuilds it 30 seconds later.
 * OnTriggerEnter spawns a random break effect at the building and plays audioClip. It starts the
 * score coroutine unless one is already waiting, then hides the renderer and disables the
 * collider. ripare restores both, spawns the repair effect and plays b_repa for some name
 * prefixes. score adds points by name prefix to the score_total on the object named score and
 * saves the total.
 */
using UnityEngine;
using System.Collections;


public class bill_destroy : MonoBehaviour
{
    public GameObject c_eff_obj_ss;
    public GameObject c_eff_obj_sss;
    public GameObject c_eff_obj_ssss;
    public GameObject c_eff_obj_kaihuku;

    GameObject c_eff_ss;
    GameObject c_eff_sss;
    GameObject c_eff_ssss;
    GameObject c_eff_kaihuku;
    public AudioClip audioClip;
    private AudioSource audioSource;
    score_total score_t;

    public GameObject scoreTextTemplate;
    /// <summary>
    /// True while a score coroutine waits out its delay, which blocks a second award during that
    /// time.
    /// </summary>
    private bool score_f;
    Vector3 score_f_pos;

    // Use this for initialization
    void Start()
    {
        score_t = GameObject.Find("score").GetComponent<score_total>();
        audioSource = gameObject.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        int effranpuku;
        float b_x, b_y, b_z;

        // Integer Random.Range excludes the upper bound, giving 1 to 9. Values 1–3 spawn the ss
        // effect and 4–9 spawn the sss effect.
        effranpuku = UnityEngine.Random.Range(1, 10);
        b_x = gameObject.transform.position.x;
        b_y = gameObject.transform.position.y;
        b_z = gameObject.transform.position.z;

        if (effranpuku > 0 && effranpuku < 4)
        {
            c_eff_ss = (GameObject)Instantiate(this.c_eff_obj_ss);
            c_eff_ss.transform.position = new Vector3(b_x, b_y, b_z);
        }
        else if (effranpuku > 3 && effranpuku < 11)
        {
            c_eff_sss = (GameObject)Instantiate(this.c_eff_obj_sss);
            c_eff_sss.transform.position = new Vector3(b_x, b_y, b_z);
        }
        else if (effranpuku > 9 && effranpuku < 11)
        {
            c_eff_ssss = (GameObject)Instantiate(this.c_eff_obj_ssss);
            c_eff_ssss.transform.position = new Vector3(b_x, b_y, b_z);
        }

        audioSource.clip = audioClip;
        audioSource.PlayOneShot(audioClip);

        if (!score_f)
        {
            score_f = true;
            // Starting by name passes one argument; 1f is the wait in seconds before score_f
            // clears.
            StartCoroutine("score", 1f);
        }
        // With the collider disabled, no further trigger entries arrive until ripare runs. The 30
        // s Invoke is therefore queued once per break.
        gameObject.renderer.enabled = false;
        gameObject.collider.enabled = false;
        Invoke("ripare", 30f);
    }

    public void ripare()
    {
        float b_x, b_y, b_z;
        b_x = gameObject.transform.position.x;
        b_y = gameObject.transform.position.y;
        b_z = gameObject.transform.position.z;

        gameObject.renderer.enabled = true;
        gameObject.collider.enabled = true;
        c_eff_kaihuku = (GameObject)Instantiate(this.c_eff_obj_kaihuku);
        c_eff_kaihuku.transform.position = new Vector3(b_x, b_y, b_z);

        // IndexOf == 0 tests whether the name starts with the text, so a clone named
        // a_model(Clone) matches. Other names get the repair effect but no animation.
        if (transform.name.IndexOf("a_model") == 0 || transform.name.IndexOf("b_model") == 0
            || transform.name.IndexOf("c_model") == 0 || transform.name.IndexOf("d_model") == 0
             || transform.name.IndexOf("e_model") == 0 || transform.name.IndexOf("f_model") == 0
            || transform.name.IndexOf("m_model") == 0 || transform.name.IndexOf("n_model") == 0
             || transform.name.IndexOf("o_model") == 0 || transform.name.IndexOf("p_model") == 0
            || transform.name.IndexOf("t_model") == 0)
        {
            animation.Play("b_repa");
        }
    }

    IEnumerator score(float time)
    {
        // The label is placed at the building's own position.
        GameObject scoreText = Instantiate(scoreTextTemplate) as GameObject;
        score_f_pos = transform.position;
        score_f_pos.y = transform.position.y;
        score_f_pos.y = score_f_pos.y + 4.0f;
        scoreText.transform.position = transform.position;


        // Points per hit: names starting with m, n, o, p or t_model give 2; x, w or v_model give
        // 3; x2_model gives 4; any other name gives 1. x2_model does not start with x_model, so it
        // reaches its own branch.
        if (transform.name.IndexOf("m_model") == 0 || transform.name.IndexOf("n_model") == 0
             || transform.name.IndexOf("o_model") == 0 || transform.name.IndexOf("p_model") == 0
                     || transform.name.IndexOf("t_model") == 0)
        {
            //点数計算
            score_t.score_point = score_t.score_point + 2;
        }
        else if (transform.name.IndexOf("x_model") == 0 || transform.name.IndexOf("w_model") == 0 
             || transform.name.IndexOf("v_model") == 0)
        {
            //点数計算
            score_t.score_point = score_t.score_point + 3;
        }
        else if (transform.name.IndexOf("x2_model") == 0)
        {
            score_t.score_point = score_t.score_point + 4;
        }
        else
        {
            //点数計算
            score_t.score_point = score_t.score_point + 1;

        }
        //スコア更新
        PlayerPrefs.SetInt("score_point", score_t.score_point);


        // score_f clears only after this wait, so the guard in OnTriggerEnter covers one second
        // from the hit.
        yield return new WaitForSeconds(time);
        score_f = false;
    }
}
