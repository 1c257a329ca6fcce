/*
 * Plays audioClip and raises the Animator's ref_in flag when any trigger enters other than
 * attack_col_s or attack_col_l. LateUpdate clears ref_in every frame, so the flag stays up only
 * until the end of that frame.
 */
using UnityEngine;

public class reflec : MonoBehaviour {


	protected Animator anim;


	public AudioClip audioClip;
	private AudioSource audioSource;
	private int ran;

	void Start () {

		anim = GetComponent<Animator>();
		
		audioSource = this.gameObject.GetComponent<AudioSource> ();
		
	}

	void Update () {


	}


	void OnTriggerEnter(Collider other) {
		if (other.transform.name == "attack_col_s" || other.transform.name == "attack_col_l") {

		}else{
			audioSource.clip = audioClip;
			audioSource.PlayOneShot(audioClip);
			anim.SetBool ("ref_in", true);
		}
		

		
	}
	

	void LateUpdate () {
		anim.SetBool ("ref_in",false);
	}

}
