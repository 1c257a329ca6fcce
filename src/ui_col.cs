/*
 * Runs a hold-to-spend loop. OnPress toggles a hold and records the start time, the score and the
 * current level's gauge; Update then drains score_point by elapsed seconds times r_time and writes
 * the result to score_total and PlayerPrefs. keisan recomputes the gauge from the points spent.
 * When the gauge reaches zero, keisan returns any overshoot to score_point, sets lvup, advances
 * the character, stage and yomei_lv, and instantiates nobita or crear_w. The chara_mot, face_mot2
 * and roomcol scripts poll mot_f, and lvup halts both draining and pressing.
 */
using UnityEngine;
using System;
public class ui_col : MonoBehaviour {

	score_total score_t;
	
	/// <summary>
	/// True while a hold is active; together with lvup it gates draining in Update.
	/// </summary>
	bool push_f = false;
	
	float cas_fl;
	public DateTime startTime;
	 public double second;
	 
	float cas_in_sc;
	
	int cas_in_sc2;
	
	/// <summary>
	/// The score and gauge captured at press time. Every drain step is computed from these rather
	/// than from the previous frame, so truncation does not accumulate.
	/// </summary>
	int old_score = 0;
	
	int old_nlv = 0;
	
	public int mot_f = 0;
	
	public bool lvup = false;
	
	/// <summary>
	/// Points drained per second of holding: at 1000, a 0.25 s hold spends 250 points.
	/// </summary>
	float r_time = 1000;
	
	/// <summary>
	/// Tracks zero-score frames: 0 while points remain, then 1 and 2 once the score sits at 0. At
	/// 2, keisan skips the recompute until points reappear.
	/// </summary>
	int onsezero = 0;
	
	public GameObject nobita;
	public GameObject crear_w;
	public GameObject nobitai;
	
	int kei;
	
	public GameObject ui;
	
	
	int sabun;


	
	public AudioClip audioClip;
	AudioSource	audioSource;
	
	public GameObject aud;
	
	// Use this for initialization
	
	bool press;
	
	void Start () {
		lvup = false;
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		
		audioSource = gameObject.GetComponent<AudioSource>();
		audioSource.clip = audioClip;
	}
	
	// Update is called once per frame
	void Update () {
		
		print ("score_t.yomei_lv++" + score_t.yomei_lv);
		
		// Drains only during an active hold before any level-up; otherwise the else branch ends
		// the hold and stops the sound.
		if(push_f && !lvup){
			// Elapsed time converts to whole points spent: old_score 5000 after 1.2345 s gives
			// 1234 spent and a score_point of 3766.
			second = (DateTime.Now - startTime).TotalSeconds;
			
			cas_fl = (float)second;
			cas_in_sc = cas_fl*r_time;
			
			cas_in_sc2 = (int)cas_in_sc;
			
			score_t.score_point = old_score-cas_in_sc2;
			
			// Once the hold would spend more than was held, the score clamps at 0 and this level's
			// gauge becomes old_nlv minus old_score. A gauge of 800 with 300 points leaves 500.
			if(score_t.score_point == 0 || score_t.score_point < 0){
				score_t.score_point = 0;
				switch(score_t.yomei_lv){
				case 0:score_t.nlv0 = old_nlv - old_score;break;
				case 1:score_t.nlv1 = old_nlv - old_score;break;
				case 2:score_t.nlv2 = old_nlv - old_score;break;
				case 3:score_t.nlv3 = old_nlv - old_score;break;
				case 4:score_t.nlv4 = old_nlv - old_score;break;
				case 5:score_t.nlv5 = old_nlv - old_score;break;
				case 6:score_t.nlv6 = old_nlv - old_score;break;
				case 7:score_t.nlv7 = old_nlv - old_score;break;
				case 8:score_t.nlv8 = old_nlv - old_score;break;
				case 9:score_t.nlv9 = old_nlv - old_score;break;
				case 10:score_t.nlv10 = old_nlv - old_score;break;
				case 11:score_t.nlv11 = old_nlv - old_score;break;
				case 12:score_t.nlv12 = old_nlv - old_score;break;
				case 13:score_t.nlv13 = old_nlv - old_score;break;
				case 14:score_t.nlv14 = old_nlv - old_score;break;
				case 15:score_t.nlv15 = old_nlv - old_score;break;
				}

				audioSource.Stop ();
			}
			
				
			// Saved on every draining frame, so the spent score persists across sessions.
			PlayerPrefs.SetInt("score_point",score_t.score_point);
			
			// Levels 0 to 14 route through keisan, which may trigger the level-up; the stored
			// field is then floored at 0.
			switch(score_t.yomei_lv){
			
								
				case 0:
					kei = keisan(score_t.nlv0);
					score_t.nlv0 = kei;
					if(score_t.nlv0 <= 0){
						score_t.nlv0 = 0;
					}
					PlayerPrefs.SetInt("nlv0",kei);break;
									
				case 1:
					kei = keisan(score_t.nlv1);
					score_t.nlv1 = kei;
					if(score_t.nlv1 <= 0){
						score_t.nlv1 = 0;
					}
					PlayerPrefs.SetInt("nlv1",kei);break;

				case 2:
					kei = keisan(score_t.nlv2);
					score_t.nlv2 = kei;
					if(score_t.nlv2 <= 0){
						score_t.nlv2 = 0;
					}
					PlayerPrefs.SetInt("nlv2",kei);break;
				case 3:
					kei = keisan(score_t.nlv3);
					score_t.nlv3 = kei;
					if(score_t.nlv3 <= 0){
						score_t.nlv3 = 0;
					}
					PlayerPrefs.SetInt("nlv3",kei);break;

				case 4:
					kei = keisan(score_t.nlv4);
					score_t.nlv4 = kei;
					if(score_t.nlv4 <= 0){
						score_t.nlv4 = 0;
					}
					PlayerPrefs.SetInt("nlv4",kei);break;

				case 5:
					kei = keisan(score_t.nlv5);
					score_t.nlv5 = kei;
					if(score_t.nlv5 <= 0){
						score_t.nlv5 = 0;
					}
					PlayerPrefs.SetInt("nlv5",kei);break;

				case 6:
					kei = keisan(score_t.nlv6);
					score_t.nlv6 = kei;
					if(score_t.nlv6 <= 0){
						score_t.nlv6 = 0;
					}
					PlayerPrefs.SetInt("nlv6",kei);break;

				case 7:
					kei = keisan(score_t.nlv7);
					score_t.nlv7 = kei;
					if(score_t.nlv7 <= 0){
						score_t.nlv7 = 0;
					}
					PlayerPrefs.SetInt("nlv7",kei);break;
					
				case 8:
					kei = keisan(score_t.nlv8);
					score_t.nlv8 = kei;
					if(score_t.nlv8 <= 0){
						score_t.nlv8 = 0;
					}
					PlayerPrefs.SetInt("nlv8",kei);break;
					
				case 9:
					kei = keisan(score_t.nlv9);
					score_t.nlv9 = kei;
					if(score_t.nlv9 <= 0){
						score_t.nlv9 = 0;
					}
					PlayerPrefs.SetInt("nlv9",kei);break;
					
				case 10:
					kei = keisan(score_t.nlv10);
					score_t.nlv10 = kei;
					if(score_t.nlv10 <= 0){
						score_t.nlv10 = 0;
					}
					PlayerPrefs.SetInt("nlv10",kei);break;
					
				case 11:
					kei = keisan(score_t.nlv11);
					score_t.nlv11 = kei;
					if(score_t.nlv11 <= 0){
						score_t.nlv11 = 0;
					}
					PlayerPrefs.SetInt("nlv11",kei);break;
					
				case 12:
					kei = keisan(score_t.nlv12);
					score_t.nlv12 = kei;
					if(score_t.nlv12 <= 0){
						score_t.nlv12 = 0;
					}
					PlayerPrefs.SetInt("nlv12",kei);break;
					
				case 13:
					kei = keisan(score_t.nlv13);
					score_t.nlv13 = kei;
					if(score_t.nlv13 <= 0){
						score_t.nlv13 = 0;
					}
					PlayerPrefs.SetInt("nlv13",kei);break;
					
				case 14:
					kei = keisan(score_t.nlv14);
				score_t.nlv14 = kei;
				if(score_t.nlv14 <= 0){
					score_t.nlv14 = 0;
				}
					PlayerPrefs.SetInt("nlv14",kei);break;
					
				// Level 15 has no gauge to fill, so only mot_f follows the score: 0 when drained
				// and 1 while points remain.
				case 15:
					if(score_t.score_point == 0){
						mot_f = 0;
						if(onsezero == 0){
							onsezero = 1;
						}

					}else{
						mot_f = 1;
						onsezero = 0;
					}
						
					break;
		}

		}else{

			// Runs on any frame without an active hold, and on every frame after a level-up,
			// because lvup also blocks OnPress.
			press = false;
			push_f = false;
			audioSource.Stop ();
		}
		
		
	}
	
	void k_nlv(int onlv){
		
		
	}
	
	/// <summary>
	/// Toggles the hold. The first press snapshots the time, score and current gauge and starts
	/// draining; the next press ends the hold and resets mot_f to 0. It is ignored once lvup is
	/// set.
	/// </summary>
	void OnPress(){
	if(!lvup){
		if(!press){
			startTime = DateTime.Now;
			old_score = score_t.score_point;
			
			// The sound plays only when there is something to spend, but a press at 0 points still
			// starts the hold.
			if(score_t.score_point > 0){
			audioSource.Play();}
			
			// This snapshot is the gauge keisan subtracts spending from; at yomei_lv 4 it copies
			// nlv4.
			switch(score_t.yomei_lv){
				
				case 0: old_nlv = score_t.nlv0;break;
				case 1: old_nlv = score_t.nlv1;break;
				case 2:	old_nlv = score_t.nlv2;break;
				case 3: old_nlv = score_t.nlv3;break;
				case 4: old_nlv = score_t.nlv4;break;
				case 5: old_nlv = score_t.nlv5;break;
				case 6:old_nlv = score_t.nlv6;break;
				case 7: old_nlv = score_t.nlv7;break;
				case 8:old_nlv = score_t.nlv8;break;
				case 9: old_nlv = score_t.nlv9;break;
				case 10: old_nlv = score_t.nlv10;break;
				case 11: old_nlv = score_t.nlv11;break;
				case 12: old_nlv = score_t.nlv12;break;
				case 13: old_nlv = score_t.nlv13;break;
				case 14:old_nlv = score_t.nlv14;break;
				case 15:old_nlv = score_t.nlv15;break;
			}
			press = true;
		push_f = true;
		}else{
			
			press = false;
		push_f = false;
		mot_f = 0;
		}}
	}
	
	/// <summary>
	/// Returns the current gauge after this hold's spending, and performs the level-up when the
	/// gauge reaches zero or below. It also keeps mot_f in step with the score: 0 at zero and 1
	/// otherwise. Through onsezero, only the first call with the score at 0 recomputes, and later
	/// calls return onlv unchanged.
	/// </summary>
	public int keisan(int onlv){
		
		if(score_t.score_point == 0){
						mot_f = 0;
						if(onsezero == 0){
							onsezero = 1;
						}
						
					}else{
						mot_f = 1;
						onsezero = 0;
						
					}
					
					if(onsezero == 0 || onsezero == 1){
						if(onsezero == 1){
							onsezero = 2;
							
						}
					// The argument is ignored; the result always comes from the press-time gauge
					// minus the points actually spent.
					onlv = old_nlv - (old_score - score_t.score_point);
				
				// The gauge is exhausted, so unneeded points are restored. With old_score 1000 and
				// old_nlv 600, a drain to 300 gives a gauge of 600 minus 700, which is -100, and
				// score_point becomes 1000 minus 600, which is 400.
				if(onlv <= 0){
					
					score_t.score_point = old_score - old_nlv;
				PlayerPrefs.SetInt("score_point",score_t.score_point);
					
					
					// lvup stops further draining in Update and makes OnPress do nothing.
					lvup = true;
					
				// Each level selects the next character, yomei_lv plus 1. Levels 0, 3, 6, 9 and 12
				// also set and save stages 1 to 5. Levels 13 and 14 deactivate aud and spawn
				// crear_w instead of nobita, and level 15 only sets character 16.
				switch (score_t.yomei_lv){
					case 0:score_t.SerectChara = 1;
					
					score_t.charahenkou = true;
					score_t.SerectStage = 1;
					PlayerPrefs.SetInt("SerectStage",score_t.SerectStage);
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 1:score_t.SerectChara = 2;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 2:score_t.SerectChara = 3;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 3:score_t.SerectChara = 4;score_t.charahenkou = true;
					score_t.SerectStage = 2;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					PlayerPrefs.SetInt("SerectStage",score_t.SerectStage);
					break;
					case 4:score_t.SerectChara = 5;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 5:score_t.SerectChara = 6;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 6:score_t.SerectChara = 7;score_t.charahenkou = true;
					score_t.SerectStage = 3;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					PlayerPrefs.SetInt("SerectStage",score_t.SerectStage);
					break;
					case 7:score_t.SerectChara = 8;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 8:score_t.SerectChara = 9;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 9:score_t.SerectChara = 10;score_t.charahenkou = true;
					score_t.SerectStage = 4;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					PlayerPrefs.SetInt("SerectStage",score_t.SerectStage);
					break;
					case 10:score_t.SerectChara = 11;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 11:score_t.SerectChara = 12;score_t.charahenkou = true;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					break;
					case 12:score_t.SerectChara = 13;score_t.charahenkou = true;
					score_t.SerectStage = 5;
					
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(nobita);
					PlayerPrefs.SetInt("SerectStage",score_t.SerectStage);
					break;
					case 13:aud.SetActive(false);score_t.SerectChara = 14;
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(crear_w);
					score_t.charahenkou = true;
					break;
					case 14:score_t.SerectChara = 15;
					aud.SetActive(false);
					score_t.shaine_f();
					nobitai = (GameObject)Instantiate(crear_w);
					score_t.charahenkou = true;break;
					case 15:score_t.SerectChara = 16;score_t.charahenkou = true;break;
				
				}
				
				// mot_f 2 selects the "glad" bools in chara_mot2, chara_mot3 and face_mot2.
				score_t.rock_b = true;
				mot_f = 2;
			
				// yomei_lv stops at 15, the last gauge, and is saved so the level reached
				// persists.
				if(score_t.yomei_lv <= 14){
					score_t.yomei_lv = score_t.yomei_lv + 1;
				}
				
				PlayerPrefs.SetInt("yomei_lv" , score_t.yomei_lv);
				}}
		return onlv;
		
	}

}
