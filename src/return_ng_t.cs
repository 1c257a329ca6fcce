/*
 * While the parent's main_Flick_t moves slower than 4 and rturn_f is clear, turns this object
 * about the vertical axis toward the main camera. It slerps by deltaTime × 2 each frame, about
 * 0.033 at 60 fps.
 */
using UnityEngine;

public class return_ng_t : MonoBehaviour {
	
	private GameObject oya;
	private main_Flick_t main_Flick_t;
	
	void Start () {
		
		oya = transform.parent.gameObject;
		main_Flick_t = oya.transform.GetComponent<main_Flick_t> ();
		
	}
	
	void Update () {
		if (main_Flick_t.velocity.magnitude < 4 && !main_Flick_t.rturn_f) {
			Vector3 euler = Quaternion.LookRotation (Camera.main.transform.position - transform.position ).eulerAngles;
			euler.x = 0;
			euler.z = 0;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 2);
		}
	}
	
}
