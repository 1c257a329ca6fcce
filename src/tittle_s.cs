using UnityEngine;

public class tittle_s : MonoBehaviour {


	public AudioClip audioClip;
	private AudioSource audioSource;

	private score_total score_t;

	// Use this for initialization
	void Start () {
		audioSource = gameObject.GetComponent<AudioSource>();
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		// Sound starts 1.2 s after the scene loads.
		Invoke("sou", 1.2f);

	}

	void sou(){
		audioSource.clip = audioClip;
		audioSource.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
