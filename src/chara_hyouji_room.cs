/*
 * Builds the character room display from the shared score_total found on the "score" object. Start
 * picks stage panels and next-level markers from yomei_lv, shows one of three yo indicators with a
 * number in one of two labels, and instantiates the character prefab chosen by SerectChara. Update
 * then polls score_t.charahenkou each frame; when another script sets it, the current model is
 * destroyed, the flag cleared, and the model for the new SerectChara is created and saved to
 * PlayerPrefs. Choices 14 and 15 are delayed one second through lvup14 and lvup15, which also
 * switch panels and spawn a clear effect.
 */
using UnityEngine;

public class chara_hyouji_room : MonoBehaviour {

	private score_total score_t;
	/// <summary>
	/// Prefabs ch000 to ch015 are picked by SerectChara 0 to 15; chara_m holds the live copy that
	/// Update destroys on each change.
	/// </summary>
	public GameObject ch000;
	public GameObject ch001;
	public GameObject ch002;
	public GameObject ch003;
	public GameObject ch004;
	public GameObject ch005;
	public GameObject ch006;
	public GameObject ch007;
	public GameObject ch008;
	public GameObject ch009;
	public GameObject ch010;
	public GameObject ch011;
	public GameObject ch012;
	public GameObject ch013;
	public GameObject ch014;
	public GameObject ch015;
	public GameObject chara_m;

	public GameObject yo00;
	public GameObject yo01;
	public GameObject yo02;
	public GameObject tu00;
	public GameObject ne00;

	/// <summary>
	/// Taken from tu00 and ne00 in Start, so those objects need a UILabel before the scene runs.
	/// </summary>
	private UILabel tlabel;
	private UILabel nlabel;

	public GameObject st1;
	public GameObject st1_hikari;
	public GameObject st2;
	public GameObject st2_hikari;
	public GameObject crear;
	public GameObject crear_i;
	public GameObject nxlv_0;
	public GameObject nxlv_1;
	public GameObject crear2;
	/// <summary>
	/// Set on the first pass through Start so the indicator and model setup below happen once per
	/// component.
	/// </summary>
	private bool c_frag;

	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		tlabel = tu00.GetComponent<UILabel>();
		nlabel = ne00.GetComponent<UILabel>();
		// Level 14 shows the st2 pair with nxlv_0, level 15 the st2 pair with nxlv_1, and any
		// other value, including out-of-range ones, the st1 pair with nxlv_0.
		if(score_t.yomei_lv == 14){
			st2.SetActive(true);
			st2_hikari.SetActive(true);
			st1.SetActive(false);
			st1_hikari.SetActive(false);
			nxlv_0.SetActive(true);
			nxlv_1.SetActive(false);
		}else if(score_t.yomei_lv == 15){
			st2.SetActive(true);
			st2_hikari.SetActive(true);
			st1.SetActive(false);
			st1_hikari.SetActive(false);
			nxlv_0.SetActive(false);
			nxlv_1.SetActive(true);
		}else {
			st2.SetActive(false);
			st2_hikari.SetActive(false);
			st1.SetActive(true);
			st1_hikari.SetActive(true);
			nxlv_0.SetActive(true);
			nxlv_1.SetActive(false);
		}

		if(!c_frag){
			c_frag = true;
		// Levels 0 to 9 write 100 down to 10 in steps of ten into nlabel, and 10 to 13 write 9
		// down to 6; for example level 3 shows "70". Level 14 uses yo00 and tlabel instead, 15
		// shows yo02 with no text, and values outside 0 to 15 match no case and change nothing.
		switch(score_t.yomei_lv){
			case 0:
				yo01.SetActive(true);
				nlabel.text = "100";
			break;
			case 1:
				yo01.SetActive(true);
				nlabel.text = "90";
			break;
			case 2:
				yo01.SetActive(true);
				nlabel.text = "80";
			break;
			case 3:
				yo01.SetActive(true);
				nlabel.text = "70";
			break;
			case 4:
				yo01.SetActive(true);
				nlabel.text = "60";
			break;
			case 5:
				yo01.SetActive(true);
				nlabel.text = "50";
			break;
			case 6:
				yo01.SetActive(true);
				nlabel.text = "40";
			break;
			case 7:
				yo01.SetActive(true);
				nlabel.text = "30";
			break;
			case 8:
				yo01.SetActive(true);
				nlabel.text = "20";
			break;
			case 9:
				yo01.SetActive(true);
				nlabel.text = "10";
			break;
			case 10:
				yo01.SetActive(true);
				nlabel.text = "9";
			break;
			case 11:
				yo01.SetActive(true);
				nlabel.text = "8";
			break;
			case 12:
				yo01.SetActive(true);
				nlabel.text = "7";
			break;
			case 13:
				yo01.SetActive(true);
				nlabel.text = "6";
			break;
			case 14:
				yo00.SetActive(true);
				tlabel.text = "45";
			break;
			case 15:
				yo02.SetActive(true);
			break;
		}
		// A SerectChara outside 0 to 15 creates no model, leaving chara_m as it was set in the
		// inspector.
		switch(score_t.SerectChara){
			case 0:
				chara_m = (GameObject)Instantiate(ch000);
			break;
			case 1:
				chara_m = (GameObject)Instantiate(ch001);
			break;
			case 2:
				chara_m = (GameObject)Instantiate(ch002);
			break;
			case 3:
				chara_m = (GameObject)Instantiate(ch003);
			break;
			case 4:
				chara_m = (GameObject)Instantiate(ch004);
			break;
			case 5:
				chara_m = (GameObject)Instantiate(ch005);
			break;
			case 6:
				chara_m = (GameObject)Instantiate(ch006);
			break;
			case 7:
				chara_m = (GameObject)Instantiate(ch007);
			break;
			case 8:
				chara_m = (GameObject)Instantiate(ch008);
			break;
			case 9:
				chara_m = (GameObject)Instantiate(ch009);
			break;
			case 10:
				chara_m = (GameObject)Instantiate(ch010);
			break;
			case 11:
				chara_m = (GameObject)Instantiate(ch011);
			break;
			case 12:
				chara_m = (GameObject)Instantiate(ch012);
			break;
			case 13:
				chara_m = (GameObject)Instantiate(ch013);
			break;
			case 14:
				chara_m = (GameObject)Instantiate(ch014);
			break;
			case 15:
				chara_m = (GameObject)Instantiate(ch015);
			break;
		}
		}
	}
	// Update is called once per frame
	void Update () {
		// The old model is destroyed before its replacement is created.
		if(score_t.charahenkou){
			Destroy(chara_m);
			score_t.charahenkou = false;
			// Each branch writes the number Start's table gives for the same index, so index 5
			// writes "50".
			if(score_t.SerectChara == 1){
				chara_m = (GameObject)Instantiate(ch001);
				nlabel.text = "90";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 2){
				chara_m = (GameObject)Instantiate(ch002);
				nlabel.text = "80";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 3){
				chara_m = (GameObject)Instantiate(ch003);
				nlabel.text = "70";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 4){
				chara_m = (GameObject)Instantiate(ch004);
				nlabel.text = "60";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 5){
				chara_m = (GameObject)Instantiate(ch005);
				nlabel.text = "50";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 6){
				chara_m = (GameObject)Instantiate(ch006);
				nlabel.text = "40";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 7){
				chara_m = (GameObject)Instantiate(ch007);
				nlabel.text = "30";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 8){
				chara_m = (GameObject)Instantiate(ch008);
				nlabel.text = "20";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 9){
				chara_m = (GameObject)Instantiate(ch009);
				nlabel.text = "10";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 10){
				chara_m = (GameObject)Instantiate(ch010);
				nlabel.text = "9";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 11){
				chara_m = (GameObject)Instantiate(ch011);
				nlabel.text = "8";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 12){
				chara_m = (GameObject)Instantiate(ch012);
				nlabel.text = "7";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 13){
				chara_m = (GameObject)Instantiate(ch013);
				nlabel.text = "6";
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			} else if (score_t.SerectChara == 14){
				// Nothing is created or saved at once here; lvup14 runs one second later and saves
				// whatever SerectChara holds then, so the room shows no model in between.
				Invoke ("lvup14", 1f);
			} else if (score_t.SerectChara == 15){
				Invoke ("lvup15", 1f);
			} else if (score_t.SerectChara == 0){
				// A scene opened with the launch's charahenkou still true; Start has shown the label.
				chara_m = (GameObject)Instantiate(ch000);
				PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
			}
		}
	}
	/// <summary>
	/// Called by Invoke from Update; besides the model it swaps yo01 for yo00 with "45" in tlabel
	/// and switches to the st2 panels, matching Start's level-14 layout.
	/// </summary>
	public void lvup14(){
		chara_m = (GameObject)Instantiate(ch014);
		yo01.SetActive(false);
		yo00.SetActive(true);
		tlabel.text = "45";
		PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
		st2.SetActive(true);
		st2_hikari.SetActive(true);
		st1.SetActive(false);
		st1_hikari.SetActive(false);
		crear_i = (GameObject)Instantiate(crear);
	}
	/// <summary>
	/// Matches Start's level-15 layout by replacing yo00 with yo02 and nxlv_0 with nxlv_1, leaving
	/// the st panels as they are; crear_i now refers to the crear2 copy.
	/// </summary>
	public void lvup15(){
		chara_m = (GameObject)Instantiate(ch015);
		yo00.SetActive(false);
		yo02.SetActive(true);
		nxlv_0.SetActive(false);
		nxlv_1.SetActive(true);
		PlayerPrefs.SetInt ("SerectChara", score_t.SerectChara);
		crear_i = (GameObject)Instantiate(crear2);
	}
}
