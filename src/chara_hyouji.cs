/*
 * State comes from the score_total component on the object named score. At Start, yomei_lv picks
 * which display group to show and what text it gets, and SerectChara picks the model prefab.
 * Update then polls charahenkou each frame. Each swap destroys the model spawned before, spawns
 * the prefab for the new index, writes that index's text into one label and stores the index under
 * the PlayerPrefs key SerectChara. A tuto_f of 0 also opens a tutorial panel one second after
 * Start.
 */
using UnityEngine;

/// <summary>
/// Stage display: builds the picked model and life label on Start, then rebuilds and saves
/// whenever score_total.charahenkou is raised.
/// </summary>
public class chara_hyouji : MonoBehaviour
{
    /// <summary>
    /// Shared component holding the selection, level and flags; assigned in Start and read again
    /// every frame in Update.
    /// </summary>
    score_total score_t;

    /// <summary>
    /// Model prefabs: chNNN is spawned for SerectChara value NNN, 0 through 15.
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
    /// The model currently spawned; Update destroys whatever this holds before spawning the next
    /// one.
    /// </summary>
    public GameObject chara_m;
	/// <summary>
	/// Display groups: Start activates yo01 for yomei_lv 0 to 13, yo00 for 14, yo02 for 15, and
	/// none for any other value.
	/// </summary>
	public GameObject yo00;
	public GameObject yo01;
	public GameObject yo02;
	public GameObject tu00;
	public GameObject ne00;
	/// <summary>
	/// Labels taken from tu00 and ne00; in Start tlabel is written alongside yo00 and nlabel
	/// alongside yo01.
	/// </summary>
	UILabel tlabel;
	UILabel nlabel;
	/// <summary>
	/// Set on the first pass through Start so the setup block cannot run twice on this component.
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
			// Invoke looks up tutuf1 by its string name, so renaming that method stops the panel
			// from appearing without any compile error.
			Invoke("tutuf1",1);
		}

		if(!c_frag){
			c_frag=true;
			// Example: yomei_lv 3 shows yo01 with nlabel 70, and 14 shows yo00 with tlabel 45; the
			// yo01 texts fall by 10 from 100 to 10, then by 1 down to 6.
			switch (score_t.yomei_lv) {
			case(0):
				yo01.SetActive(true);
				nlabel.text = "100";
				break;
			case(1):
				yo01.SetActive(true);
				nlabel.text = "90";
				break;
			case(2):
				yo01.SetActive(true);
				nlabel.text = "80";
				break;
			case(3):
				yo01.SetActive(true);
				nlabel.text = "70";
				break;
			case (4):
				yo01.SetActive(true);
				nlabel.text = "60";
				break;
			case(5):
				yo01.SetActive(true);
				nlabel.text = "50";
				break;
			case(6):
				yo01.SetActive(true);
				nlabel.text = "40";
				break;
			case(7):
				yo01.SetActive(true);
				nlabel.text = "30";
				break;
			case(8):
				yo01.SetActive(true);
				nlabel.text = "20";
				break;
			case(9):
				yo01.SetActive(true);
				nlabel.text = "10";
				break;
			case(10):
				yo01.SetActive(true);
				nlabel.text = "9";
				break;
			case(11):
				yo01.SetActive(true);
				nlabel.text = "8";
				break;
			case(12):
				yo01.SetActive(true);
				nlabel.text = "7";
				break;
			case(13):
				yo01.SetActive(true);
				nlabel.text = "6";
				break;
			case(14):
				yo00.SetActive(true);
				tlabel.text = "45";
				break;
			case(15):
				yo02.SetActive(true);
				break;
			}
			// No default case: a SerectChara outside 0 to 15 spawns nothing and leaves chara_m
			// with whatever the inspector assigned.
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
    	// Polled every frame; the flag is lowered right after the destroy, so each raise produces
    	// one swap here.
    	if(score_t.charahenkou){

			// Destroy takes effect at the end of the frame, so the old and new models coexist
			// until then.
			Destroy(chara_m);
			score_t.charahenkou=false;
			if(score_t.SerectChara==1){
				chara_m = (GameObject)Instantiate(ch001);
				nlabel.text = "90";

				// Every branch repeats this write; an index outside 0 to 15 still destroys the
				// model but spawns and saves nothing.
				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==2){
				chara_m = (GameObject)Instantiate(ch002);
				nlabel.text = "80";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==3){
				chara_m = (GameObject)Instantiate(ch003);
				nlabel.text = "70";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==4){
				chara_m = (GameObject)Instantiate(ch004);
				nlabel.text = "60";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==5){
				chara_m = (GameObject)Instantiate(ch005);
				nlabel.text = "50";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==6){
				chara_m = (GameObject)Instantiate(ch006);
				// The one branch that changes groups, hiding yo00 and showing yo01; every other
				// branch leaves the groups Start chose.
				yo00.SetActive(false);
				yo01.SetActive(true);
				nlabel.text = "40";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==7){
				chara_m = (GameObject)Instantiate(ch007);
				nlabel.text = "30";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==8){
				chara_m = (GameObject)Instantiate(ch008);
				nlabel.text = "20";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==9){
				chara_m = (GameObject)Instantiate(ch009);
				nlabel.text = "10";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==10){
				chara_m = (GameObject)Instantiate(ch010);
				nlabel.text = "9";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==11){
				chara_m = (GameObject)Instantiate(ch011);
				nlabel.text = "8";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==12){
				chara_m = (GameObject)Instantiate(ch012);
				nlabel.text = "7";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==13){
				chara_m = (GameObject)Instantiate(ch013);
				nlabel.text = "6";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==14){
				chara_m = (GameObject)Instantiate(ch014);
				// Writes tlabel as Start's case 14 does but does not show yo00; after Start with
				// yomei_lv 3, a swap to 14 leaves yo01 visible with nlabel still 70.
				tlabel.text = "45";

				PlayerPrefs.SetInt("SerectChara", score_t.SerectChara);//保存

			}else if(score_t.SerectChara==15){
				// Writes no label, as Start's case 15 writes none either.
				chara_m = (GameObject)Instantiate(ch015);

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
