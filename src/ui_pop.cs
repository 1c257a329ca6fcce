/*
 * A popup that sets score_total.rock_b to true and tuto_f to 0 when it starts. Clicked as the
 * "tapjoy(Clone)" instance, it sets "lvup_e" for a frame, and after half a second dest2 restores
 * rock_b to false, sets tuto_f to 1 and destroys the popup.
 */
using UnityEngine;

public class ui_pop : MonoBehaviour {
	

	score_total score_t;
	
	protected Animator anim;
	public AudioClip audioClip;
	AudioSource	audioSource;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		
		
		
		
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		
		score_t.rock_b = true;
		score_t.tuto_f = 0;
		
		audioSource = gameObject.GetComponent<AudioSource>();
		
		
	}
	
	void OnClick(){
		
		switch(transform.name){
			
		case "tapjoy(Clone)":
		anim.SetBool("lvup_e",true);
		
		// The 0.5 s delay gives lvup_e time to play before the object is destroyed.
		Invoke("dest2",0.5f);
		
		break;
		}
	}
	
	void LateUpdate(){
		anim.SetBool ("lvup_e", false);
	}
	
	void dest2(){
		score_t.rock_b = false;
		score_t.tuto_f = 1;
		Destroy (gameObject);
		
	}
}
