/*
 * Shows, once, a display chosen by the shared yomei_lv. Update runs the choice on its first frame,
 * after Start has fetched the score object and both labels.
 */
using UnityEngine;

public class yomei : MonoBehaviour {

	public GameObject yo00;
	public GameObject yo01;
	public GameObject yo02;
	public GameObject tu00;
	public GameObject ne00;
	UILabel tlabel;
	UILabel nlabel;
	
	private score_total score_t;
	bool c_frag = false;
	
	void Start()
	{

		score_t = GameObject.Find ("score").GetComponent<score_total>();
		tlabel = tu00.GetComponent<UILabel>();
		nlabel = ne00.GetComponent<UILabel>();
		

	}
	
	void Update()
	{
		
		// The flag is set before any level test, so even a level with no match is checked only
		// once. Later changes to yomei_lv are not reflected.
		if(!c_frag){
			c_frag = true;
			// Levels 0 to 13 all show yo00 and differ only in the label text. It drops by 10 from
			// "100" to "10" at level 9, then by 1 down to "6" at level 13.
			if(score_t.yomei_lv == 0 ){
				yo00.SetActive( true );
				tlabel.text = "100";
			} else if(score_t.yomei_lv == 1 ){
				yo00.SetActive( true );
				tlabel.text = "90";
			} else if(score_t.yomei_lv == 2 ){
				yo00.SetActive( true );
				tlabel.text = "80";
			} else if(score_t.yomei_lv == 3 ){
				yo00.SetActive( true );
				tlabel.text = "70";
			} else if(score_t.yomei_lv == 4 ){
				yo00.SetActive( true );
				tlabel.text = "60";
			} else if(score_t.yomei_lv == 5 ){
				yo00.SetActive( true );
				tlabel.text = "50";
			} else if(score_t.yomei_lv == 6 ){
				yo00.SetActive( true );
				tlabel.text = "40";
			} else if(score_t.yomei_lv == 7 ){
				yo00.SetActive( true );
				tlabel.text = "30";
			} else if(score_t.yomei_lv == 8 ){
				yo00.SetActive( true );
				tlabel.text = "20";
			} else if(score_t.yomei_lv == 9 ){
				yo00.SetActive( true );
				tlabel.text = "10";
			} else if(score_t.yomei_lv == 10 ){
				yo00.SetActive( true );
				tlabel.text = "9";
			} else if(score_t.yomei_lv == 11 ){
				yo00.SetActive( true );
				tlabel.text = "8";
			} else if(score_t.yomei_lv == 12 ){
				yo00.SetActive( true );
				tlabel.text = "7";
			} else if(score_t.yomei_lv == 13 ){
				yo00.SetActive( true );
				tlabel.text = "6";
			} else if(score_t.yomei_lv == 14 ){
				// Level 14 switches to yo01 and writes the other label. Level 15 only activates
				// yo02. Any other value leaves all three objects as the scene set them.
				yo01.SetActive( true );
				nlabel.text = "45";
			} else if(score_t.yomei_lv == 15 ){
				yo02.SetActive( true );
			}
		}

	}
}
