/*
 * Drives one pop-up window whose behaviour depends on the name of the object it is attached to.
 * Start locks input through the shared score object's rock_b flag and, for the "nobita" window,
 * plays one of three sounds. A click starts the closing animation and, half a second later, one of
 * four dest methods. Each of these clears the lock and destroys the window. Some also spawn a
 * follow-up object or load an ending scene. LateUpdate resets the animation flag every frame, so a
 * click raises it for a single frame only.
 */
using UnityEngine;


public class ui_room : MonoBehaviour {
	public GameObject ui_c;
	ui_col ui_col;
	private score_total score_t;
	protected Animator anim;
	public GameObject next_sp;
	public GameObject next_spi;
	public AudioClip audioClip3;
	public AudioClip audioClip4;
	public AudioClip audioClip5;
	AudioSource audioSource;
	public GameObject ui;
	
	void Start()
	{
		
		anim = GetComponent<Animator>();
		ui_col = GameObject.Find ("syouhi_b2").GetComponent<ui_col>();		
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		// The lock stays set from the moment the window appears until a dest method runs.
		score_t.rock_b = true;
		audioSource = gameObject.GetComponent<AudioSource> ();
		if(transform.name == "nobita(Clone)"){
			// The sound cycles with yomei_lv modulo 3: 0, 3, …, 12 pick clip 3; 1, 4, …, 13 pick
			// clip 4; 2, 5, 8 and 11 pick clip 5. Levels 14 and 15 play nothing.
			if( score_t.yomei_lv == 0 || score_t.yomei_lv == 3 || score_t.yomei_lv == 6 || score_t.yomei_lv == 9|| score_t.yomei_lv == 12 ) {
				audioSource.clip = audioClip3;
				audioSource.PlayOneShot(audioClip3);
				
			} else if( score_t.yomei_lv == 1 || score_t.yomei_lv == 4 || score_t.yomei_lv == 7 || score_t.yomei_lv == 10 || score_t.yomei_lv == 13) {
				audioSource.clip = audioClip4;
				audioSource.PlayOneShot(audioClip4);
				
			} else if( score_t.yomei_lv == 2 || score_t.yomei_lv == 5 || score_t.yomei_lv == 8 || score_t.yomei_lv == 11 ) {
				audioSource.clip = audioClip5;
				audioSource.PlayOneShot(audioClip5);
			}
		}
	}
	
	void OnClick()
	{
		switch (transform.name) {
		case "nobita(Clone)":
			// Every level from 0 to 15 takes the first branch to dest. Only a value outside that
			// range clears ui_col's flags and closes through dest2.
			if( score_t.yomei_lv == 0 || score_t.yomei_lv == 1 || score_t.yomei_lv == 2 || score_t.yomei_lv == 3 || score_t.yomei_lv == 4 || score_t.yomei_lv == 5 || score_t.yomei_lv == 6 || score_t.yomei_lv == 7 || score_t.yomei_lv == 8 || score_t.yomei_lv == 9 || score_t.yomei_lv == 10 || score_t.yomei_lv == 11 || score_t.yomei_lv == 12 || score_t.yomei_lv == 13 || score_t.yomei_lv == 14 || score_t.yomei_lv == 15) {
			anim.SetBool("lvup_e", true);
			Invoke("dest", 0.5f);
		} else {
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest2", 0.5f);
		}
		break;
		
		case "isyou(Clone)":
			// For "isyou", only levels that leave 1 when divided by 3 (1, 4, 7, 10, 13) spawn the
			// follow-up through dest. Every other level simply closes.
			if( score_t.yomei_lv == 1 || score_t.yomei_lv == 4 || score_t.yomei_lv == 7 || score_t.yomei_lv == 10 || score_t.yomei_lv == 13) {
			anim.SetBool("lvup_e", true);
			Invoke("dest", 0.5f);
		} else {
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest2", 0.5f);
		}		
		break;	
		
		case "chikei(Clone)":
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest2", 0.5f);
			break;
		
		case "tapjoy(Clone)":
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest2", 0.5f);
			break;
		
		case "crear(Clone)":
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest", 0.5f);
			break;
		
		case "crear2(Clone)":
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest", 0.5f);
			break;
			
		case "genkai(Clone)":
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			// The two "genkai" windows differ only in the ending scene that dest3 or dest4 loads.
			Invoke("dest3", 0.5f);
			break;	
		
		case "genkai2(Clone)":
			ui_col.lvup = false;
			ui_col.mot_f = 0;
			anim.SetBool("lvup_e", true);
			Invoke("dest4", 0.5f);
			break;
		
		case "tu01":
			anim.SetBool("lvup_e", true);
			Invoke("dest", 0.5f);
			break;
		

		
		}
		
	}
	
	void LateUpdate()
	{
		// This runs after every Update, so the bool set in OnClick is seen by the Animator for one
		// frame and then cleared, which keeps a repeat play from being triggered.
		anim.SetBool("lvup_e", false);
	}
	
	void dest() {
		score_t.rock_b = false;	
		// Unity destroys the object at the end of the frame, so the two calls below still run on
		// this instance.
		Destroy(gameObject);
		score_t.shaine_f();
		// The spawned copy is stored back in the public field, so the inspector reference to the
		// prefab is replaced by the live instance.
		next_spi =  (GameObject)Instantiate(next_sp);

	}
	
	void dest2() {
		score_t.rock_b = false;	
		Destroy(gameObject);
	}
	
	void dest3() {
		score_t.rock_b = false;	
		SingletonMonoBehaviour<score_total>.Instance.LoadLevel( "end1", 0.3f );		
		Destroy(gameObject);

	}


	void dest4() {
		score_t.rock_b = false;	
		SingletonMonoBehaviour<score_total>.Instance.LoadLevel( "end2", 0.3f );		
		Destroy(gameObject);
	}




}
