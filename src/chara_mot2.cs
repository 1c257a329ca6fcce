/*
 * Drives a character Animator from ui_col.mot_f, read from the object named "syouhi_b2". Update
 * sets one of three bools and a playback speed, and LateUpdate clears all three, so a bool stays
 * on only while mot_f keeps selecting it.
 */
using UnityEngine;

public class chara_mot2 : MonoBehaviour {

	protected Animator anim;
	public GameObject c_eff_obj_kaihuku;
	GameObject c_eff_kaihuku;
	ui_col ui_col;
	bool kaihuku_f;
	bool mot_s;
	
	
	// Use this for initialization
	 void Start () {
		anim = GetComponent<Animator>();
		ui_col = GameObject.Find ("syouhi_b2").GetComponent<ui_col>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if(ui_col.mot_f == 1){
			GetComponent<Animator>().speed = 2;
			anim.SetBool("abare",true);
		}
		
		else if(ui_col.mot_f == 0){
			GetComponent<Animator>().speed = 1;
			anim.SetBool("fw",true);
		}
		
		else if(ui_col.mot_f == 2){
			GetComponent<Animator>().speed = 1;
			anim.SetBool("glad",true);				}
		// kaihuku_f latches, so the effect prefab is spawned only once per component lifetime, on
		// the first frame lvup is seen true.
		if(ui_col.lvup && !kaihuku_f){
			kaihuku_f = true;
			
			
			c_eff_kaihuku = (GameObject)Instantiate(c_eff_obj_kaihuku);
		}
		
	}
		
		
	
	void LateUpdate(){
		anim.SetBool ("abare", false);
		anim.SetBool ("fw", false);
		anim.SetBool ("glad", false);
	}
}
