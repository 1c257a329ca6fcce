/*
 * Shows a spawned model and one of three label groups, driven by the score_total component on the
 * object named score. Start fills one group from yomei_lv (0 to 5 use yo00 with tlabel, 6 to 14
 * use yo01 with nlabel, 15 uses yo02), spawns the prefab matching SerectChara and, when tuto_f is
 * 0, opens the tutorial panel a second later. Update watches charahenkou; on a raise it lowers the
 * flag, replaces the spawned model, rewrites one label and saves SerectChara to PlayerPrefs.
 */
using UnityEngine;

public class chara_hyouji_t : MonoBehaviour
{
    /// <summary>
    /// Shared state: yomei_lv, SerectChara, tuto_f and the charahenkou flag are all read from here,
    /// first in Start and then every frame.
    /// </summary>
    score_total score_t;

    /// <summary>
    /// Prefabs indexed by SerectChara, chNNN for index NNN from 0 to 15.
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
    /// <summary>
    /// Model spawned last; Update destroys it before spawning its replacement.
    /// </summary>
    public GameObject chara_m;
	/// <summary>
	/// Start activates one group per yomei_lv and never deactivates any; only Update's branches 6
	/// and 15 hide one.
	/// </summary>
	public GameObject yo00;
	public GameObject yo01;
	public GameObject yo02;
	public GameObject tu00;
	public GameObject ne00;
	/// <summary>
	/// tlabel sits on tu00 and carries the yo00 texts; nlabel sits on ne00 and carries the yo01
	/// texts.
	/// </summary>
	UILabel tlabel;
	UILabel nlabel;
	/// <summary>
	/// Set on entering the setup block so that block runs at most once per component.
	/// </summary>
	bool c_frag=false;

	public GameObject tuto1;

    void Start()
    {
        // Needs an active object named score with a score_total component; GameObject.Find returns
        // null otherwise and this line throws.
        score_t = GameObject.Find("score").GetComponent<score_total>();
 		
 		tlabel = tu00.GetComponent<UILabel>();
		nlabel = ne00.GetComponent<UILabel>();

 		if(score_t.tuto_f==0){
			// The method is found by its string name, so renaming tutuf1 silently stops the
			// tutorial panel from opening.
			Invoke("tutuf1",1);
		}

		if(!c_frag){
			c_frag=true;
			// Example: yomei_lv 4 shows yo00 with tlabel 6, and 11 shows yo01 with nlabel 7; a
			// value outside 0 to 15 shows no group and sets no text.
			switch (score_t.yomei_lv) {
			case(0):
				yo00.SetActive(true);
				tlabel.text = "1";
				break;
			case(1):
				yo00.SetActive(true);
				tlabel.text = "2";
				break;
			case(2):
				yo00.SetActive(true);
				tlabel.text = "3";
				break;
			case(3):
				yo00.SetActive(true);
				tlabel.text = "4";
				break;
			case (4):
				yo00.SetActive(true);
				tlabel.text = "6";
				break;
			case(5):
				yo00.SetActive(true);
				tlabel.text = "9";
				break;
			case(6):
				yo01.SetActive(true);
				nlabel.text = "1";
				break;
			case(7):
				yo01.SetActive(true);
				nlabel.text = "2";
				break;
			case(8):
				yo01.SetActive(true);
				nlabel.text = "3";
				break;
			case(9):
				yo01.SetActive(true);
				nlabel.text = "4";
				break;
			case(10):
				yo01.SetActive(true);
				nlabel.text = "5";
				break;
			case(11):
				yo01.SetActive(true);
				nlabel.text = "7";
				break;
			case(12):
				yo01.SetActive(true);
				nlabel.text = "9";
				break;
			case(13):
				yo01.SetActive(true);
				nlabel.text = "15";
				break;
			case(14):
				yo01.SetActive(true);
				nlabel.text = "70";
				break;
			case(15):
				yo02.SetActive(true);
				break;
			}
			// No default case: a SerectChara outside 0 to 15 spawns nothing and leaves chara_m
			// with its inspector value.
			switch(score_t.SerectChara)
			{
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

    void Update()
    {
    	// Checked every frame; nothing in this component raises the flag, it only lowers it.
    	if(score_t.charahenkou){

			// Destroy takes effect at the end of the frame, so the old and new models coexist
			// until then.
			Destroy(chara_m);
			// Lowering the flag before the branches makes each raise produce a single swap; an
			// index outside 0 to 15 then destroys the model and spawns nothing.
			score_t.charahenkou=false;
			// Values mirror the Start table for the same index: 1..5 write tlabel, 6..14 write
			// nlabel. Only branches 6 (yo00 to yo01) and 15 (yo01 to yo02) switch the visible group,
			// so keep both tables aligned.
			if(score_t.SerectChara==1){
				chara_m = (GameObject)Instantiate(ch001);
				tlabel.text = "2";

				// Every branch saves under the same key SerectChara, so the last swap's index is
				// what PlayerPrefs holds.
				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==2){
				chara_m = (GameObject)Instantiate(ch002);
				tlabel.text = "3";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==3){
				chara_m = (GameObject)Instantiate(ch003);
				tlabel.text = "4";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==4){
				chara_m = (GameObject)Instantiate(ch004);
				tlabel.text = "6";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==5){
				chara_m = (GameObject)Instantiate(ch005);
				tlabel.text = "9";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==6){
				chara_m = (GameObject)Instantiate(ch006);
				// Trace: after Start with yomei_lv 5 (yo00 shown, tlabel 9), a swap to index 6
				// hides yo00, shows yo01 and sets nlabel to 1.
				yo00.SetActive(false);
				yo01.SetActive(true);
				nlabel.text = "1";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==7){
				chara_m = (GameObject)Instantiate(ch007);
				nlabel.text = "2";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==8){
				chara_m = (GameObject)Instantiate(ch008);
				nlabel.text = "3";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==9){
				chara_m = (GameObject)Instantiate(ch009);
				nlabel.text = "4";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==10){
				chara_m = (GameObject)Instantiate(ch010);
				nlabel.text = "5";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==11){
				chara_m = (GameObject)Instantiate(ch011);
				nlabel.text = "7";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==12){
				chara_m = (GameObject)Instantiate(ch012);
				nlabel.text = "9";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==13){
				chara_m = (GameObject)Instantiate(ch013);
				nlabel.text = "15";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==14){
				chara_m = (GameObject)Instantiate(ch014);
				nlabel.text = "70";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==15){
				chara_m = (GameObject)Instantiate(ch015);
				// yo00 is left as it is here, so it stays visible if it was still the active
				// group.
				yo01.SetActive(false);
				yo02.SetActive(true);

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==0){
				// Reached when a scene opens with the launch's charahenkou still true; Start has
				// already shown this level's label.
				chara_m = (GameObject)Instantiate(ch000);

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}
		}
	}

	/// <summary>
	/// Target of the one-second Invoke in Start; it only activates the tutorial panel.
	/// </summary>
	public void tutuf1(){
		tuto1.SetActive(true);
	}
}
