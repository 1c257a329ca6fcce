/*
 * Fills a UISlider every frame from score_total. For yomei_lv 0 to 14 the value is 1 minus nlvN
 * divided by its onlvN counterpart, and at 15 it is pinned full. score_total comes from the object
 * named "score".
 */
using UnityEngine;
public class slider : MonoBehaviour {
		
	score_total score_t;
		
		UISlider sliderCtrl;
		

		
		// Use this for initialization
		void Start () {
			
			score_t = GameObject.Find ("score").GetComponent<score_total>();
			sliderCtrl = transform.GetComponent<UISlider>();
		}
		
		// Update is called once per frame
		void Update () {
			
		 // This turns the remaining amount into progress: when nlvN has dropped to 0 the slider
		 // reads 1, and while nlvN still equals onlvN it reads 0. The branch is chosen by the same
		 // yomei_lv that ui_col advances on a level-up.
		 if(score_t.yomei_lv == 0){
			sliderCtrl.sliderValue = 1 - score_t.nlv0 / score_t.onlv0;}
			
		else if(score_t.yomei_lv == 1){
			sliderCtrl.sliderValue = 1 - score_t.nlv1 / score_t.onlv1;}
			
		else if(score_t.yomei_lv == 2){
			sliderCtrl.sliderValue = 1 - score_t.nlv2 / score_t.onlv2;}

		else if(score_t.yomei_lv == 3){
			sliderCtrl.sliderValue = 1 - score_t.nlv3 / score_t.onlv3;}

		else if(score_t.yomei_lv == 4){
			sliderCtrl.sliderValue = 1 - score_t.nlv4 / score_t.onlv4;}

		else if(score_t.yomei_lv == 5){
			sliderCtrl.sliderValue = 1 - score_t.nlv5 / score_t.onlv5;}

		else if(score_t.yomei_lv == 6){
			sliderCtrl.sliderValue = 1 - score_t.nlv6 / score_t.onlv6;}
		
		else if(score_t.yomei_lv == 7){
			sliderCtrl.sliderValue = 1 - score_t.nlv7 / score_t.onlv7;}
		
		else if(score_t.yomei_lv == 8){
			sliderCtrl.sliderValue = 1 - score_t.nlv8 / score_t.onlv8;}
		
		else if(score_t.yomei_lv == 9){
			sliderCtrl.sliderValue = 1 - score_t.nlv9 / score_t.onlv9;}
		
		else if(score_t.yomei_lv == 10){
			sliderCtrl.sliderValue = 1 - score_t.nlv10 / score_t.onlv10;}
		
		else if(score_t.yomei_lv == 11){
			sliderCtrl.sliderValue = 1 - score_t.nlv11 / score_t.onlv11;}
		
		else if(score_t.yomei_lv == 12){
			sliderCtrl.sliderValue = 1 - score_t.nlv12 / score_t.onlv12;}
		
		else if(score_t.yomei_lv == 13){
			sliderCtrl.sliderValue = 1 - score_t.nlv13 / score_t.onlv13;}
		
		else if(score_t.yomei_lv == 14){
			sliderCtrl.sliderValue = 1 - score_t.nlv14 / score_t.onlv14;}
		
		else if(score_t.yomei_lv == 15){
			// Level 15 has no counterpart pair here, so the slider is simply set full.
			sliderCtrl.sliderValue = 1f;}
		
		
		}
	}
