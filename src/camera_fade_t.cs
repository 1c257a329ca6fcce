/*
 * Moves this camera among cam_long_pos, cam_long_pos2 and cam_short_pos according to the state of
 * the main_Flick_t on chara_hyouji_t.chara_m. Start finds cam_top, the first Update reads the
 * component, and FixedUpdate picks an anchor from velocity, click_count and came_eff and eases
 * toward it.
 */
using UnityEngine;

public class camera_fade_t : MonoBehaviour
{
    public Transform cam_long_pos;
    public Transform cam_long_pos2;
    public Transform cam_short_pos;
    public Transform target3;
    main_Flick_t main_zoom;
    chara_hyouji_t chara_hyouji_t;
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
        chara_hyouji_t = chara_camera.GetComponent<chara_hyouji_t>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!chara_f)
        {
            chara_f = true;
            main_zoom = chara_hyouji_t.chara_m.GetComponent<main_Flick_t>();
            chara_f2 = true;
        }
    }
    void FixedUpdate()
    {
        if (chara_f2)
        {
            // A model swapped by chara_hyouji_t leaves the old main_Flick_t destroyed; read the new one.
            if (main_zoom == null)
            {
                main_zoom = chara_hyouji_t.chara_m.GetComponent<main_Flick_t>();
            }
            // The blend factor grows with speed. At 60, smoothing2 is 0.3, and with a 0.02 s step
            // each call covers 0.6% of the gap.
            smoothing2 = main_zoom.velocity.magnitude * smoothing2param;

            // Speeds of exactly 20 or from 150 to 151 fall outside the first two ranges, so only
            // click_count 3 or came_eff 0 can move the camera then.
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
                // && binds tighter than ||, so came_eff 0 alone selects this anchor whatever the
                // speed, as long as the branches above did not match.
                transform.position = Vector3.Lerp(transform.position, cam_short_pos.position, smoothing * Time.deltaTime);
            }
        }
    }
}
