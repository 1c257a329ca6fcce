/*
 * Plays audioClip once for every trigger that enters, except colliders named attack_col_s or
 * attack_col_l; the source's clip is set once in Start.
 */
using UnityEngine;

public class reflec_side : MonoBehaviour {

	public AudioClip audioClip;
	private AudioSource audioSource;
	private int ran;
	
	void Start () {
		
		audioSource = this.gameObject.GetComponent<AudioSource> ();
		
		audioSource.clip = audioClip;
		
	}
	
	void Update () {
		
		
	}
	
	
	void OnTriggerEnter(Collider other) {
		if (other.transform.name == "attack_col_s" || other.transform.name == "attack_col_l") {

		}else{
			audioSource.PlayOneShot(audioClip);
		}


	}
}
