/*
 * The per-frame mot_f pattern with two bools: mot_f 1 sets "abare" at speed 2 and logs it, and
 * mot_f 0 sets "fw" at speed 1. LateUpdate clears both, and mot_f 2 and lvup change nothing.
 */
using UnityEngine;

public class chara_mot4 : MonoBehaviour {
	
	protected Animator anim;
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
			print("abare");
			anim.SetBool("abare",true);
		}
		
		else if(ui_col.mot_f == 0){
			
			GetComponent<Animator>().speed = 1;
			anim.SetBool("fw",true);
		}
		
		else if(ui_col.mot_f == 2){
		}
		
		if(ui_col.lvup && !kaihuku_f){
		}
		
		}
			

	void LateUpdate(){
		anim.SetBool ("abare", false);
		anim.SetBool ("fw", false);
	}
	
}
