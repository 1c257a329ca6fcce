/*
 * Drives main_Flick_t from mouse presses on this collider. Only while tuto_c is 1 does a press
 * open the click window, and a release that is no flick, or is still a click, calls jump.
 */
using UnityEngine;

public class main_crick_t : MonoBehaviour
{
	
	
	private main_Flick_t main_Flick_t;
	
	private score_total score_t;
	
	void Start(){
		
		main_Flick_t = transform.GetComponent<main_Flick_t> ();
		
		score_t = GameObject.Find ("score").GetComponent<score_total>();

	}
	
	void OnMouseDown()
	{


		if(score_t.tuto_c == 1){
		main_Flick_t.ClickOn ();
		}
	}
	void OnMouseUp(){
		if(score_t.tuto_c == 1){
		if (!main_Flick_t.IsFlick() || main_Flick_t.IsClick()){
			main_Flick_t.jump ();

		}

		}
		
	}
}
