/*
 * Drives one stage button, identified by its own object name stage01 to stage06. Start reads the
 * score_total on the object named "score" and, once the unlock level is reached, swaps the locked
 * visuals for h0. OnClick uses stage_f on zukan_m2 as a shared lock, so only one popup opens at a
 * time, and opens either sentakutyu or the setu panel.
 */
using UnityEngine;

public class stage_Select : MonoBehaviour {

	public GameObject sentakutyu;
	private score_total score_t;
	public GameObject setu;
	public GameObject h0;
	
	public GameObject sh;
	
	public GameObject unrock;

	public GameObject ozukan_m;
	private zukan_m2 zukan_m2;

	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		// Unlock thresholds on yomei_lv are stage02 at 1, stage03 at 4, stage04 at 7, stage05 at
		// 10 and stage06 at 13, so yomei_lv 5 opens stage03 but not stage04; stage01 is absent, so
		// its objects keep their scene state.
		if(score_t.yomei_lv>=1&&this.transform.name=="stage02"||
		   score_t.yomei_lv>=4&&this.transform.name=="stage03"||
		   score_t.yomei_lv>=7&&this.transform.name=="stage04"||
		   score_t.yomei_lv>=10&&this.transform.name=="stage05"||
		   score_t.yomei_lv>=13&&this.transform.name=="stage06"){
			sh.SetActive(false);
			unrock.SetActive(false);
			
			h0.SetActive(true);
		}

		audioSource = gameObject.GetComponent<AudioSource>();
		this.zukan_m2 = ozukan_m.GetComponent<zukan_m2>();
		
	}
	
	void  OnClick (){
		// Clicks are ignored while stage_f is true; ui_setu2.dest is one place that sets it back
		// to false.
		if(!this.zukan_m2.stage_f) {
			this.zukan_m2.stage_f = true;
			// The stage whose index equals SerectStage shows sentakutyu; any other unlocked stage
			// falls through to the setu branch.
			if(score_t.SerectStage==0&&this.transform.name=="stage01"){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			sentakutyu.SetActive(true);
			}else if (score_t.SerectStage==1&&this.transform.name=="stage02"){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			sentakutyu.SetActive(true);
		}else if (score_t.SerectStage==2&&this.transform.name=="stage03"){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			sentakutyu.SetActive(true);
		}else if (score_t.SerectStage==3&&this.transform.name=="stage04"){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			sentakutyu.SetActive(true);
		}else if (score_t.SerectStage==4&&this.transform.name=="stage05"){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			sentakutyu.SetActive(true);
		}else if (score_t.SerectStage==5&&this.transform.name=="stage06"){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			sentakutyu.SetActive(true);
		}else if((score_t.yomei_lv>=0&&this.transform.name=="stage01")||
		           (score_t.yomei_lv>=1&&this.transform.name=="stage02")||
		           (score_t.yomei_lv>=4&&this.transform.name=="stage03")||
		           (score_t.yomei_lv>=7&&this.transform.name=="stage04")||
		           (score_t.yomei_lv>=10&&this.transform.name=="stage05")||
		           (score_t.yomei_lv>=13&&this.transform.name=="stage06")){
				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
			setu.SetActive(true);
		}else{
			// A locked stage opens nothing, so the lock is released at once.
			this.zukan_m2.stage_f = false;
		}
		}
		
	}
}
