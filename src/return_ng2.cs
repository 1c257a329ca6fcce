/*
 * While the parent's main_Flick moves slower than 4 and rturn_f is clear, turns this object about
 * the vertical axis toward the main camera. It slerps by deltaTime × 5 each frame, about 0.083 at
 * 60 fps.
 */
using UnityEngine;

public class return_ng2 : MonoBehaviour {

	private GameObject oya;
	private main_Flick main_Flick;

	void Start () {

		oya = transform.parent.gameObject;
		main_Flick = oya.transform.GetComponent<main_Flick> ();

	}

	void Update () {
		if (main_Flick.velocity.magnitude < 4 && !main_Flick.rturn_f) {
			Vector3 euler = Quaternion.LookRotation (Camera.main.transform.position - transform.position ).eulerAngles;
			euler.x = 0;
			euler.z = 0;
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(euler), Time.deltaTime * 5);
		}
	}

}
