/*
 * Shows in a UILabel the score_total field nlv0 to nlv15 that matches the current yomei_lv,
 * refreshed every frame. score_total is fetched once from the object named "score", so the label
 * follows whatever ui_col writes into those fields during a hold.
 */
using UnityEngine;


public class nextlv : MonoBehaviour {
	
	
	UILabel label;
	score_total score_t;
	
	
	
	// Use this for initialization
	void Start () {
		
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		label = transform.GetComponent<UILabel>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The suffix of the field read equals yomei_lv, so at yomei_lv 3 the label shows nlv3. A
		// yomei_lv outside 0 to 15 matches no branch, and the label keeps its last text.
		if(score_t.yomei_lv == 0){
		label.text = score_t.nlv0.ToString();}
		
		else if(score_t.yomei_lv == 1){
		label.text = score_t.nlv1.ToString();}
		
		else if(score_t.yomei_lv == 2){
		label.text = score_t.nlv2.ToString();}

		else if(score_t.yomei_lv == 3){
		label.text = score_t.nlv3.ToString();}

		else if(score_t.yomei_lv == 4){
		label.text = score_t.nlv4.ToString();}

		else if(score_t.yomei_lv == 5){
		label.text = score_t.nlv5.ToString();}

		else if(score_t.yomei_lv == 6){
		label.text = score_t.nlv6.ToString();}
		
		else if(score_t.yomei_lv == 7){
		label.text = score_t.nlv7.ToString();}
		
		else if(score_t.yomei_lv == 8){
		label.text = score_t.nlv8.ToString();}
		
		else if(score_t.yomei_lv == 9){
		label.text = score_t.nlv9.ToString();}
		
		else if(score_t.yomei_lv == 10){
		label.text = score_t.nlv10.ToString();}
		
		else if(score_t.yomei_lv == 11){
		label.text = score_t.nlv11.ToString();}
		
		else if(score_t.yomei_lv == 12){
		label.text = score_t.nlv12.ToString();}
		
		else if(score_t.yomei_lv == 13){
		label.text = score_t.nlv13.ToString();}
		
		else if(score_t.yomei_lv == 14){
		label.text = score_t.nlv14.ToString();}
		
		else if(score_t.yomei_lv == 15){
		label.text = score_t.nlv15.ToString();}


		
	}
}
