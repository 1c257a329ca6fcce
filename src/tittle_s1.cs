/*
 * Plays the assigned clip once through this object's AudioSource as soon as the object starts.
 */
using UnityEngine;

public class tittle_s1 : MonoBehaviour {

	
	private score_total score_t;

	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = audioClip;
		audioSource.PlayOneShot(audioClip);

	}
}
