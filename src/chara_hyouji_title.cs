/*
 * Spawns the character model that matches the saved character choice when the title scene starts.
 * Start finds the GameObject named "score", reads SerectChara from its score_total component, and
 * instantiates the matching one of the sixteen prefabs ch000 to ch015. The new instance is kept in
 * chara_m.
 */
using UnityEngine;

public class chara_hyouji_title : MonoBehaviour {
	private score_total score_t; 

	public GameObject ch000;	public GameObject ch001;	public GameObject ch002;
	public GameObject ch003;	public GameObject ch004;	public GameObject ch005;
	public GameObject ch006;	public GameObject ch007;	public GameObject ch008;
	public GameObject ch009;	public GameObject ch010;	public GameObject ch011;
	public GameObject ch012;	public GameObject ch013;	public GameObject ch014;
	public GameObject ch015;

	public GameObject chara_m;

	bool c_frag = false;

	void Start () {
		// The persistent score_total object must already exist under the name "score" when this
		// Start runs.
		score_t = GameObject.Find("score").GetComponent<score_total>();//取ってくる
	
		if (!c_frag)//一回しかやらない
		{
			c_frag = true;
			
			// Each case maps an index to the prefab with the same number, so 3 instantiates ch003.
			// Any value outside 0 to 15 creates nothing, and chara_m keeps whatever was assigned
			// to it before.
			switch (score_t.SerectChara)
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
		}//if (!c_frag)
	}//void Start () {
}
