/*
 * Shows the yajiru object 0.7 seconds after this script starts.
 */
using UnityEngine;

public class yajirushi : MonoBehaviour {
	public GameObject yajiru;

	void Start () {
		Invoke("flickk",0.7f);
	}
	void Update () {
	}
	public void flickk() {
		yajiru.SetActive(true);
	}
}
