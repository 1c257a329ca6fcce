/*
 * Runs one destructible object whose name, s_model1 to s_model6, selects its PlayerPrefs flag
 * bill_s1 to bill_s6. Start restores it as intact (0, idle animation) or destroyed (1, via
 * open_f); OnTriggerEnter sums damage per hit, and once the total passes life it plays the destroy
 * sequence, awards 100 points, disables the collider, saves the flag as 1 and a second later adds
 * a timer child. ripare, which tes_timer calls on its root object when its countdown ends, saves
 * the flag as 0 and resets the damage state.
 */
using UnityEngine;
using System.Collections;

public class s_bill_destroy : MonoBehaviour {
	private int dm;
	private bool dm_s;
	private bool renzoku_f;
	public GameObject s_dest_obj_eff;
	public GameObject c_eff_obj_kaihuku;
	GameObject s_dest_eff;
	private GameObject c_eff_kaihuku;
	public GameObject timer;
	public GameObject timer_m;
	private Collider collider;
	/// <summary>
	/// Damage must exceed this, so 8 points are needed: two large hits (4 + 4) or eight character
	/// contacts.
	/// </summary>
	private int life = 7;
	private score_total score_t;
	public GameObject scoreTextTemplate;
	private bool score_f = false;
	private Vector3 score_f_pos;

	private int bill_s1;
	private int bill_s2;
	private int bill_s3;
	private int bill_s4;
	private int bill_s5;
	private int bill_s6;

	public AudioClip audioClip;
	public AudioClip audioClip2;
	private AudioSource audioSource;

	public void Awake () {
	}

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		audioSource = gameObject.GetComponent<AudioSource>();
		collider = gameObject.GetComponent<Collider> ();
		if(transform.name == "s_model1"){
		bill_s1 = PlayerPrefs.GetInt("bill_s1");
		// PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save starts intact; names
		// outside s_model1 to s_model6 skip this restore.
		if(bill_s1 == 0){animation.Play("s01fw");}
		else if(bill_s1 == 1){open_f();}
		}else if(transform.name == "s_model2"){
		bill_s2 = PlayerPrefs.GetInt("bill_s2");
		if(bill_s2 == 0){animation.Play("s01fw");}
		else if(bill_s2 == 1){open_f();}
		}else if(transform.name == "s_model3"){
		bill_s3 = PlayerPrefs.GetInt("bill_s3");
		if(bill_s3 == 0){animation.Play("s01fw");}
		else if(bill_s3 == 1){open_f();}
		}else if(transform.name == "s_model4"){
		bill_s4 = PlayerPrefs.GetInt("bill_s4");
		if(bill_s4 == 0){animation.Play("s01fw");}
		else if(bill_s4 == 1){open_f();}
		}else if(transform.name == "s_model5"){
		bill_s5 = PlayerPrefs.GetInt("bill_s5");
		if(bill_s5 == 0){animation.Play("s01fw");}
		else if(bill_s5 == 1){open_f();}
		}else if(transform.name == "s_model6"){
		bill_s6 = PlayerPrefs.GetInt("bill_s6");
		if(bill_s6 == 0){animation.Play("s01fw");}
		else if(bill_s6 == 1){open_f();}
		}
	}

	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider other) {
		// Hits within 0.1 seconds of the last accepted one are ignored until renzoku clears the
		// flag.
		if(!renzoku_f){
			renzoku_f = true;

		if(other.name == "c000(Clone)"|| other.name == "c001(Clone)"|| other.name == "c002(Clone)"|| other.name == "c003(Clone)"|| other.name == "c004(Clone)"|| other.name == "c005(Clone)"|| other.name == "c006(Clone)"|| other.name == "c007(Clone)"|| other.name == "c008(Clone)"|| other.name == "c009(Clone)"|| other.name == "c010(Clone)"|| other.name == "c011(Clone)"|| other.name == "c012(Clone)"|| other.name == "c013(Clone)"|| other.name == "c014(Clone)"|| other.name == "c015(Clone)"){
		dm = dm + 1;
		}else if(other.name == "attack_col_s"){
		dm = dm + 2;
		}else if(other.name == "attack_col_l"){
		dm = dm + 4;
		}

		// Runs on any accepted trigger while intact, even from colliders whose names add no
		// damage.
		if(!dm_s){
		audioSource.clip = audioClip;
		audioSource.PlayOneShot(audioClip);
		animation.Play("s01dm");
		}

		// The hit sound above has already played for this hit; dm_s makes this block run once
		// until ripare clears it.
		if(dm > life && !dm_s){
			dm_s = true;
		float b_x = transform.position.x;
		float b_z = transform.position.z;
		animation.Play("s01destroy");

		audioSource.clip = audioClip2;
		audioSource.PlayOneShot(audioClip2);
		s_dest_eff = (GameObject)Instantiate(s_dest_obj_eff);
		s_dest_eff.transform.position = new Vector3(b_x, 0.7f, b_z);

			if(!score_f){
				score_f = true;
				// The string form of StartCoroutine passes 2f as the wait time; score_f blocks a
				// second award until that wait ends.
				StartCoroutine("score", 2f);
			}
		Invoke ("time_f", 1f);
		collider.enabled = false;
			if(transform.name == "s_model1"){
		bill_s1 = 1;
				PlayerPrefs.SetInt ("bill_s1", bill_s1);
			}else if(transform.name == "s_model2"){
		bill_s2 = 1;
				PlayerPrefs.SetInt ("bill_s2", bill_s2);
			}else if(transform.name == "s_model3"){
		bill_s3 = 1;
				PlayerPrefs.SetInt ("bill_s3", bill_s3);
			}else if(transform.name == "s_model4"){
		bill_s4 = 1;
				PlayerPrefs.SetInt ("bill_s4", bill_s4);
			}else if(transform.name == "s_model5"){
		bill_s5 = 1;
				PlayerPrefs.SetInt ("bill_s5", bill_s5);
			}else if(transform.name == "s_model6"){
		bill_s6 = 1;
				PlayerPrefs.SetInt ("bill_s6", bill_s6);
			}
		}
		Invoke ("renzoku", 0.1f);
		}
	}

	public void renzoku(){
	renzoku_f = false;
	}

	/// <summary>
	/// Resetting dm to 0 and dm_s to false means the object needs another 8 points to fall.
	/// </summary>
	public void ripare () {
		collider.enabled = true;

		if(transform.name == "s_model1"){
		bill_s1 = 0;
			PlayerPrefs.SetInt ("bill_s1", bill_s1);
		}else if(transform.name == "s_model2"){
		bill_s2 = 0;
			PlayerPrefs.SetInt ("bill_s2", bill_s2);
		}else if(transform.name == "s_model3"){
		bill_s3 = 0;
			PlayerPrefs.SetInt ("bill_s3", bill_s3);
		}else if(transform.name == "s_model4"){
		bill_s4 = 0;
			PlayerPrefs.SetInt ("bill_s4", bill_s4);
		}else if(transform.name == "s_model5"){
		bill_s5 = 0;
			PlayerPrefs.SetInt ("bill_s5", bill_s5);
		}else if(transform.name == "s_model6"){
		bill_s6 = 0;
			PlayerPrefs.SetInt ("bill_s6", bill_s6);
		}

		//effect
		float b_x = transform.position.x;
		float b_y = transform.position.y;
		float b_z = transform.position.z;
		c_eff_kaihuku = (GameObject)Instantiate(c_eff_obj_kaihuku);
		c_eff_kaihuku.transform.position = new Vector3(b_x, b_y, b_z-1f);

		animation.Play("s01up");
		Invoke ("renzoku", 1.1f);
		dm = 0;
		dm_s = false;
		renzoku_f = false;
	}

	private IEnumerator score(float time) {
		GameObject scoreText = (GameObject)Instantiate(scoreTextTemplate);
		score_f_pos = transform.position;
		score_f_pos.y = transform.position.y;
		score_f_pos.y = score_f_pos.y + 1f;
		scoreText.transform.position = score_f_pos;
		// Adds to the shared total and saves it at once, before the two-second wait.
		score_t.score_point = score_t.score_point + 100;
		PlayerPrefs.SetInt("score_point", score_t.score_point);
		yield return new WaitForSeconds(time);
		score_f = false;
	}

	/// <summary>
	/// Used when loading a saved destroyed state: unlike a live destruction, the timer is added
	/// without delay and the animation goes straight to s01destroy_l.
	/// </summary>
	private void open_f () {
		collider.enabled = false;
		timer_m = (GameObject)Instantiate(timer);
		timer_m.transform.parent = transform;
		animation.Play("s01destroy_l");
	}

	private void time_f () {
		timer_m = (GameObject)Instantiate(timer);
		timer_m.transform.parent = transform;
	}
}
