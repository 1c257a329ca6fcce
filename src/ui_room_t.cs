/*
 * Drives one step of the tutorial, picked by this GameObject's name, tu01 to tu10. Start sets the
 * progress flags, shows room_b and locks rock_b. A click plays the "lvup_e" animation and a sound,
 * then dest hides this step after half a second and activates next_sp. Clicking step tu10 also
 * saves all tutorial flags.
 */
using UnityEngine;

public class ui_room_t : MonoBehaviour {


	private score_total score_t;//スコア計算クラス

	protected Animator anim;

	public GameObject next_sp;
	public GameObject next_spi;

	public GameObject room_b;

	public GameObject blz;
	public GameObject blz2;

	public GameObject ui;

	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
		audioSource=gameObject.GetComponent<AudioSource>();

		anim = GetComponent<Animator>();
		score_t = GameObject.Find("score").GetComponent<score_total>();//取ってくる

		// Steps tu04 and tu06 only set their flags in memory. The flags are written to PlayerPrefs
		// only when tu10 is clicked.
		if(transform.name == "tu04"){
			score_t.tuto_f=1;
		}else if(transform.name == "tu06"){
			score_t.tuto_c=1;
		}else if(transform.name == "tu08"||transform.name == "tu09"||transform.name == "tu10"){
			room_b.SetActive(true);
		}

		// Every step locks rock_b on start, and only the tu10 click releases it.
		score_t.rock_b=true;

	}//void Start () {
	
	void OnClick () {
		// Steps tu04 and tu06 are not listed, so clicking them does nothing here.
		if(transform.name == "tu01"||
		   transform.name == "tu02"||
		   transform.name == "tu03"||
		   transform.name == "tu05"||
		   transform.name == "tu07"||
		   transform.name == "tu08"||
		   transform.name == "tu09"||
		   transform.name == "tu10"){
			anim.SetBool("lvup_e", true);
			audioSource.clip=audioClip;
			audioSource.PlayOneShot(audioClip);
			// The 0.5-second delay lets the animation and sound start before dest hides the panel.
			Invoke("dest",0.5f);
		}

		if(transform.name == "tu10"){
			score_t.rock_b=false;
			
			score_t.tuto_a=1;
			score_t.tuto_f=1;
			score_t.tuto_c=1;
			score_t.tuto_s=1;
			PlayerPrefs.SetInt("tuto_a", score_t.tuto_a);
			PlayerPrefs.SetInt("tuto_f", score_t.tuto_f);
			PlayerPrefs.SetInt("tuto_c", score_t.tuto_c);
			PlayerPrefs.SetInt("tuto_s", score_t.tuto_s);
		}

	}

	/// <summary>
	/// Resetting the bool after each frame makes "lvup_e" a one-frame pulse.
	/// </summary>
	void LateUpdate () {
		anim.SetBool("lvup_e", false);
	}

	public void dest() {
		gameObject.SetActive(false);
		next_sp.SetActive(true);

		// The room_b that Start showed for these steps is hidden again here.
		if(transform.name == "tu08"||transform.name == "tu09"||transform.name == "tu10")
			room_b.SetActive(false);

		if(transform.name == "tu10"){
			blz.SetActive(false);
			blz2.SetActive(false);
		}
	}
}
