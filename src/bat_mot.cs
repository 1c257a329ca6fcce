/*
 * Runs a timed swing for a bat when something enters its trigger. OnTriggerEnter arms count_on.
 * The next Update starts a countdown on bat_txt and schedules in_mm at rizalut seconds and in_mm2
 * two seconds after that. in_mm plays mot1 on oya and switches to the box collider; in_mm2
 * switches back and returns the bat to idle. While a body stays in the trigger, the camera is
 * pulled toward cam_long_pos2 and a finished cycle restarts.
 */
using UnityEngine;
using System;

public class bat_mot : MonoBehaviour
{
    private float smoothing = 1f;
    bool in_m;
    public GameObject oya;
    public GameObject circle1;
    public GameObject bat_col;
    public GameObject bat_col2;
     //ゲームオブジェクトのアニメーションを制御するためのコンポーネント
    protected Animator anim;
    protected Animator anim2;
    public GameObject camera_m;
    public Transform cam_long_pos2;
    public GameObject bat_txt;
    /// <summary>
    /// Countdown length in seconds. in_mm fires at this time and in_mm2 at this plus 2.
    /// </summary>
    int rizalut = 5;
    public DateTime startTime;    //タイマーを動かし始めた時刻
    public double second;         //経過秒数
    public int second_in;
    int rizalut_in;
    float rizalut_f;

    bool timer_on = false;        //タイマーの動作中/停止確認用
    /// <summary>
    /// count_on is 0 when idle, 1 when armed and waiting for Update, and 2 while running until
    /// in_mm2 resets it.
    /// </summary>
    int count_on;
    bool timer_sty;
    string count;

    // Use this for initialization
    void Start()
    {
        anim = circle1.GetComponent<Animator>();
        anim2 = GetComponent<Animator>();
        bat_txt.renderer.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // count_on moves to 2 at once, so the two Invoke calls are queued only once per cycle and
        // not again each frame.
        if (count_on == 1)
        {
            count_on = 2;
            startTime = DateTime.Now;
            bat_txt.renderer.enabled = true;
            rizalut_f = rizalut;

            timer_on = true;
            Invoke("in_mm", rizalut_f);
            Invoke("in_mm2", rizalut_f + 2);
        }

        //タイマーが動いている間は実行
        if (timer_on)
        {
            // Cleared on each running frame, so the restart check below sees it true only if
            // OnTriggerStay reported a body after the last clear.
            timer_sty = false;

            second = (DateTime.Now - startTime).TotalSeconds; //経過秒数の取得
            second_in = (int)second;
            // Shows the whole seconds left. At 2.4 s elapsed, second_in is 2 and the text reads 3;
            // the text shows 5 for the first second.
            rizalut_in = rizalut - second_in;
            count = rizalut_in.ToString();
            bat_txt.GetComponent<TextMesh>().text = count;

            anim.SetBool("bat_circle_in", true);
            anim2.SetBool("bat_circle_in", true);
        }

        // A body still in the trigger when in_mm2 ends the cycle re-arms it here, so the swing
        // repeats about every 7 seconds while the body stays.
        if (timer_on == false && timer_sty == true)
        {
            timer_on = true;
            count_on = 1;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Only an idle bat starts a cycle; an entry while one runs adds no second set of calls.
        if (count_on == 0)
        {
            count_on = 1;
        }
    }
    void OnTriggerStay(Collider other)
    {
        timer_sty = true;
        // The blend factor is 1 × deltaTime. With a 0.02 s physics step, the camera closes 2% of
        // the gap on each call.
        camera_m.transform.position = Vector3.Lerp(camera_m.transform.position, cam_long_pos2.position, smoothing * Time.deltaTime);
    }
    void OnTriggerExit(Collider other)
    {
    }
    public void in_mm()
    {
        oya.animation.Play("mot1");
        bat_col.GetComponent<BoxCollider>().enabled = true;
        bat_col2.GetComponent<CapsuleCollider>().enabled = false;
        bat_txt.renderer.enabled = false;
    }
    public void in_mm2()
    {
        anim.SetBool("fw", true);
        anim2.SetBool("fw", true);
        timer_on = false;
        count_on = 0;
        bat_col.GetComponent<BoxCollider>().enabled = false;
        bat_col2.GetComponent<CapsuleCollider>().enabled = true;
    }
    /// <summary>
    /// Clears all four bools every frame. As a result, bat_circle_in stays on only while the timer
    /// runs, and fw lasts just the frame in which in_mm2 sets it.
    /// </summary>
    void LateUpdate()
    {
        anim.SetBool("fw", false);
        anim.SetBool("bat_circle_in", false);
        anim2.SetBool("fw", false);
        anim2.SetBool("bat_circle_in", false);
    }
}
