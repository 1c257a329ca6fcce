/*
 * Closes a popup panel, on click or when stage_yes calls outobj, by playing a sound and setting
 * the animator bool "lvup_e".
 */
using UnityEngine;

public class ui_setu2 : MonoBehaviour {

	public GameObject ozukan_m;

	private zukan_m2 zukan_m2;

	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization

	protected Animator anim;

	void Start () {
		anim = GetComponent <Animator> ();
		this.zukan_m2 = ozukan_m.GetComponent<zukan_m2>();
		audioSource = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick(){
	   	outobj();
	}
	
	void dest(){
		this.zukan_m2.stage_f = false;
		gameObject.SetActive(false);
	}

	public void outobj(){
		audioSource.clip = audioClip;
		audioSource.PlayOneShot(audioClip);
		anim.SetBool("lvup_e",true);
		// After 0.5 s, dest clears zukan_m2.stage_f so stage buttons accept clicks again, then
		// deactivates this panel.
		Invoke( "dest", 0.5f );
	}
}
