/*
 * Maps ui_col.mot_f from "syouhi_b2" onto this Animator each frame by setting one bool and a
 * speed. LateUpdate clears the bools, so each bool lasts only one frame unless it is set again.
 */
using UnityEngine;

public class chara_mot3 : MonoBehaviour {
		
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
			
			// mot_f 1 plays "abare" at double speed, and 0 and 2 reset the speed to 1; any other
			// value sets no bool and leaves the speed as it was.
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
			
			// Checked every frame, but kaihuku_f makes only the first true lvup spawn the prefab.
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
