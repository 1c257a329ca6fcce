/*
 * A toggle button for sound on the settings screen. Start shows the on or off icon that matches
 * score_total.sound_sw. Each click flips sound_sw between 0 and 1, saves it, swaps the icons and
 * calls sound_onoff.s_onoff on the lis object so the volume follows.
 */
using UnityEngine;

public class sound_h_onof : MonoBehaviour {
	public GameObject on_f;
	public GameObject off_f;
	
	public GameObject lis;
	
	sound_onoff sound_onoff;

	private score_total score_t;//スコア計算クラス
	
	void Start () {
		this.sound_onoff = lis.GetComponent<sound_onoff>();

		score_t = GameObject.Find("score").GetComponent<score_total>();//取ってくる

		if (score_t.sound_sw == 0) {
			on_f.SetActive(true);off_f.SetActive(false);
		}
		else if (score_t.sound_sw == 1) {
			on_f.SetActive(false);off_f.SetActive(true);
		}
	}
	void Update () {
		// Logs the current switch value every frame.
		print("score_t.sound_sw++"+score_t.sound_sw);
	}
	void OnClick() {
		if (score_t.sound_sw == 0) {
			score_t.sound_sw =1;
			PlayerPrefs.SetInt("sound_sw", score_t.sound_sw);//セーブ

			on_f.SetActive(false);off_f.SetActive(true);

			// This call must come after sound_sw is changed, because s_onoff reads the new value.
			this.sound_onoff.s_onoff();

		}else if (score_t.sound_sw == 1) {
			score_t.sound_sw = 0;
			PlayerPrefs.SetInt("sound_sw", score_t.sound_sw);//セーブ
			
			on_f.SetActive(true);off_f.SetActive(false);

			this.sound_onoff.s_onoff();

		}
	}
}
