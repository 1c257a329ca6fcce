/*
 * While any collider stays in this trigger, camera_m eases toward cam_long_pos2, each physics step
 * covering smoothing times deltaTime of the remaining gap.
 */
using UnityEngine;

public class senpuki : MonoBehaviour {
	private bool timer_sty;
	public GameObject camera_m;
	public Transform cam_long_pos2;
	private float smoothing = 1f;

	void Start () {
	}

	private void OnTriggerStay(Collider other) {
		timer_sty = true;
		camera_m.transform.position = Vector3.Lerp(camera_m.transform.position, cam_long_pos2.position, smoothing * Time.deltaTime);
	}
	// Update is called once per frame
	void Update () {
	}
}
