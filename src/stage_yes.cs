/*
 * Confirms a stage choice inside its popup: the parent's name picks the stage, which is saved and
 * shown before the popup closes.
 */
using UnityEngine;

public class stage_yes : MonoBehaviour {

	public GameObject ozukan_m;
	private score_total score_t;

	private zukan_m2 zukan_m2;

	ui_setu2 ui_setu2;



	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		this.zukan_m2 = ozukan_m.GetComponent<zukan_m2>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void  OnClick (){
		GameObject par;
		par = transform.parent.gameObject;
		ui_setu2 = par.GetComponent<ui_setu2>();

		
			// Parent names setu01 to setu06 map to SerectStage 0 to 5; any other name leaves
			// SerectStage unchanged, but the save and close still run.
			switch(par.name){
				case "setu01":
					score_t.SerectStage=0;
					break;
				case "setu02":
					score_t.SerectStage=1;
					break;
				case "setu03":
					score_t.SerectStage=2;
					break;
				case "setu04":
					score_t.SerectStage=3;
					break;
				case "setu05":
					score_t.SerectStage=4;
					break;
				case "setu06":
					score_t.SerectStage=5;
					break;
				}
			
			
			PlayerPrefs.SetInt("SerectStage",score_t.SerectStage);
			this.zukan_m2.selstage();
			// outobj later clears stage_f, so stage buttons respond again.
			ui_setu2.outobj();


	}
}
