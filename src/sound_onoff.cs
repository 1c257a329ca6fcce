/*
 * Sets the global AudioListener volume from score_total.sound_sw: 0 gives full volume and 1 gives
 * silence.
 */
using UnityEngine;

public class sound_onoff : MonoBehaviour {
	private score_total score_t;//スコア計算クラス
	
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();//取ってくる
		
		if (score_t.sound_sw == 0) {
			AudioListener.volume=1f;//サウンドON
		}else if (score_t.sound_sw == 1) {
			AudioListener.volume=0f;//サウンドOFF
		}
		
	}
	/// <summary>
	/// Called by sound_h_onof after it flips the switch. Any value other than 0 or 1 leaves the
	/// volume as it was.
	/// </summary>
	public void s_onoff() {
		
		if (score_t.sound_sw == 0) {
			AudioListener.volume=1f;//サウンドON
		}else if (score_t.sound_sw == 1) {
			AudioListener.volume=0f;//サウンドOFF
		}
		
	}
}
