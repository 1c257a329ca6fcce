/*
 * Sets the face Animator's f_abare flag above speed 4, and f_def below 4 when rturn_f is clear.
 * Both values are read from the main_Flick on the oya object, which is assigned in the Inspector.
 * LateUpdate clears both flags each frame.
 */
using UnityEngine;

public class face_mot : MonoBehaviour {

	public GameObject oya;
	private main_Flick main_Flick;

	protected Animator anim;


	void Start () {

		main_Flick = oya.transform.GetComponent<main_Flick> ();

		anim = GetComponent<Animator> ();
	}


	void Update () {
		
		if (main_Flick.velocity.magnitude > 4) {
			anim.SetBool ("f_abare", true);
		} else if(main_Flick.velocity.magnitude < 4 && !main_Flick.rturn_f){
			anim.SetBool ("f_def",true);
		}
		
	}
	
	
	void LateUpdate () {
		anim.SetBool ("f_abare", false);
		anim.SetBool ("f_def",false);
	}
}
