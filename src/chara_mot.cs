/*
 * Drives the character Animator from the parent's main_Flick velocity. Each frame it sets abare
 * above speed 4, or sets fw below 4 when rturn_f is clear. At exactly 4 neither flag is set.
 * LateUpdate clears both, so Update must raise them again every frame.
 */
using UnityEngine;

public class chara_mot : MonoBehaviour {

	private GameObject oya;
	private main_Flick main_Flick;

	protected Animator anim;


	void Start () {
	
		oya = transform.parent.gameObject;
		main_Flick = oya.transform.GetComponent<main_Flick> ();

		anim = GetComponent<Animator> ();
	}


	void Update () {

		if (main_Flick.velocity.magnitude > 4) {
			anim.SetBool ("abare", true);
		} else if(main_Flick.velocity.magnitude < 4 && !main_Flick.rturn_f){
			anim.SetBool ("fw",true);
		}

	}


	void LateUpdate () {
		anim.SetBool ("abare", false);
		anim.SetBool ("fw",false);
	}


}
