/*
 * On a click or an outobj call, sets the lvup_e animation flag and deactivates this object 0.5
 * seconds later.
 */
using UnityEngine;

public class cap_close : MonoBehaviour {

	protected Animator anim;
	

	void Start () {

		anim = GetComponent<Animator> ();
	}
	

	void OnClick() {

		outobj();
	}

	
	public void outobj() {

		anim.SetBool("lvup_e", true);
		
		Invoke("dest", 0.5f);
		
	}

	
	void dest() {

		gameObject.SetActive(false);
	}
	
}
