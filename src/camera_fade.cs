/*
 * Moves this camera between three anchor transforms according to how fast the flicked model is
 * going. Start finds cam_top and its chara_hyouji, and the first Update reads main_Flick from
 * chara_hyouji.chara_m. FixedUpdate then picks cam_long_pos, cam_long_pos2 or cam_short_pos from
 * velocity, click_count and came_eff, and eases toward it.
 */
using UnityEngine;

public class camera_fade : MonoBehaviour
{
    public Transform cam_long_pos;
    public Transform cam_long_pos2;
    public Transform cam_short_pos;
    public Transform target3;
    main_Flick main_zoom;
    chara_hyouji chara_hyouji;
    public GameObject chara_camera;
    bool chara_f;
    bool chara_f2;

    private float smoothing = 1f;
    private float smoothing2 = 5f;
    private float smoothing2param = 0.005f;

    // Use this for initialization
    void Start()
    {
        chara_f = false;
        chara_f2 = false;

        chara_camera = GameObject.Find("cam_top");
        chara_hyouji = chara_camera.GetComponent<chara_hyouji>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!chara_f)
        {
            chara_f = true;
            main_zoom = chara_hyouji.chara_m.GetComponent<main_Flick>();
            chara_f2 = true;
        }
    }
    void FixedUpdate()
    {
        if (chara_f2)
        {
            // A model swapped by chara_hyouji leaves the old main_Flick destroyed; read the new one.
            if (main_zoom == null)
            {
                main_zoom = chara_hyouji.chara_m.GetComponent<main_Flick>();
            }
            // Faster models pull the camera harder. At a speed of 100, smoothing2 is 0.5, and with
            // a 0.02 s step the camera closes 1% of the gap per call.
            smoothing2 = main_zoom.velocity.magnitude * smoothing2param;

            // A speed of exactly 20, or between 150 and 151, matches neither of the first two
            // branches, so click_count or came_eff decides whether the camera moves at all.
            if (main_zoom.velocity.magnitude > 20 && main_zoom.velocity.magnitude < 150)
            {
                transform.position = Vector3.Lerp(transform.position, cam_long_pos.position, smoothing2 * Time.deltaTime);
            }
            else if (main_zoom.velocity.magnitude > 151 || main_zoom.click_count == 3)
            {
                transform.position = Vector3.Lerp(transform.position, cam_long_pos2.position, smoothing2 * Time.deltaTime);
            }
            else if (main_zoom.velocity.magnitude < 20 && main_zoom.click_count == 0 || main_zoom.came_eff == 0)
            {
                // && binds tighter than ||, so this branch runs when speed is under 20 with
                // click_count 0, or whenever came_eff is 0. It uses the fixed factor 1 × deltaTime
                // instead of the speed-based one.
                transform.position = Vector3.Lerp(transform.position, cam_short_pos.position, smoothing * Time.deltaTime);
            }
        }
    }
}
