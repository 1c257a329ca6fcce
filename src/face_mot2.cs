/*
 * Mirrors ui_col.mot_f onto a face Animator: values 1, 0 and 2 set "f_abare", "f_def" or "f_glad"
 * for one frame. LateUpdate clears all three, and the playback speed is never touched.
 */
using UnityEngine;

public class face_mot2 : MonoBehaviour {
	
	protected Animator anim;
	
	ui_col ui_col;
	
	// Use this for initialization
	 void Start () {
		anim = GetComponent<Animator>();
		ui_col = GameObject.Find ("syouhi_b2").GetComponent<ui_col>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(ui_col.mot_f == 1){
		
		anim.SetBool("f_abare",true);
		
		}
		else if(ui_col.mot_f == 0){
			
			anim.SetBool("f_def",true);
				
		}
		
		else if(ui_col.mot_f == 2){
			anim.SetBool("f_glad",true);
		}
		
		}
	void LateUpdate(){
		anim.SetBool ("f_abare", false);
		anim.SetBool ("f_def", false);
		anim.SetBool ("f_glad", false);
	}
}
