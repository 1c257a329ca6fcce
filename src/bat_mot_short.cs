/*
 * Runs a trigger-driven swing with no countdown text. Entering the trigger arms count_on, and
 * Update then schedules in_mm and in_mm2. LateUpdate clears the animator bools each frame. A body
 * staying in the trigger keeps pulling the camera toward cam_long_pos2 and restarts each finished
 * cycle.
 */
using UnityEngine;
using System;

public class bat_mot_short : MonoBehaviour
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
    int rizalut;
    public DateTime startTime;    //タイマーを動かし始めた時刻
    public double second;         //経過秒数
    public int second_in;
    int rizalut_in;
    /// <summary>
    /// rizalut and rizalut_f are never assigned here, so they stay 0. in_mm is invoked with no
    /// delay, and in_mm2 runs two seconds after arming.
    /// </summary>
    float rizalut_f;

    bool timer_on = false;        //タイマーの動作中/停止確認用
    int count_on;
    bool timer_sty;
    string count;

    // Use this for initialization
    void Start()
    {
        anim = circle1.GetComponent<Animator>();
        anim2 = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // count_on goes to 2 at once, so the Invoke pair is queued only once per cycle.
        if (count_on == 1)
        {
            count_on = 2;

            timer_on = true;
            Invoke("in_mm", rizalut_f);
            Invoke("in_mm2", rizalut_f + 2);
        }

        //タイマーが動いている間は実行
        if (timer_on)
        {
            timer_sty = false;

            anim.SetBool("bat_circle_in", true);
            anim2.SetBool("bat_circle_in", true);
        }

        // A body still in the trigger after in_mm2 re-arms the cycle, so the swing repeats about
        // every 2 seconds while the body stays.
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
    }
    /// <summary>
    /// Ends the cycle. fw pulses for this frame only, since LateUpdate clears it, and count_on 0
    /// lets OnTriggerEnter or the restart check arm the bat again.
    /// </summary>
    public void in_mm2()
    {
        anim.SetBool("fw", true);
        anim2.SetBool("fw", true);
        timer_on = false;
        count_on = 0;
        bat_col.GetComponent<BoxCollider>().enabled = false;
        bat_col2.GetComponent<CapsuleCollider>().enabled = true;
    }
    void LateUpdate()
    {
        anim.SetBool("fw", false);
        anim.SetBool("bat_circle_in", false);
        anim2.SetBool("fw", false);
        anim2.SetBool("bat_circle_in", false);
    }
}
