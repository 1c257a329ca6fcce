/*
 * Keeps one of six stage markers visible, matching score_total.SerectStage, and holds stage_f, the
 * flag that stage buttons check before opening a popup. selstage runs on Start and again from
 * stage_yes after a new choice.
 */
using UnityEngine;

public class zukan_m2 : MonoBehaviour {

	private score_total score_t;

	public GameObject  sentaku1;
	public GameObject  sentaku2;
	public GameObject  sentaku3;
	public GameObject  sentaku4;
	public GameObject  sentaku5;
	public GameObject  sentaku6;
	/// <summary>
	/// Set to true by stage_Select when a popup opens, and back to false by ui_setu2.dest or when a
	/// click hits a locked stage.
	/// </summary>
	public bool stage_f=false;

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		selstage();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void selstage(){
		// Values 0 to 5 show the marker with the matching number (value plus one) and hide the
		// other five, so SerectStage 2 shows only sentaku3; any other value changes nothing.
		switch(score_t.SerectStage){
			case 0:
				sentaku1.SetActive(true);
				sentaku2.SetActive(false);
				sentaku3.SetActive(false);
				sentaku4.SetActive(false);
				sentaku5.SetActive(false);
				sentaku6.SetActive(false);
				break;
		case 1:
				sentaku1.SetActive(false);
				sentaku2.SetActive(true);
				sentaku3.SetActive(false);
				sentaku4.SetActive(false);
				sentaku5.SetActive(false);
				sentaku6.SetActive(false);
				break;
		case 2:
				sentaku1.SetActive(false);
				sentaku2.SetActive(false);
				sentaku3.SetActive(true);
				sentaku4.SetActive(false);
				sentaku5.SetActive(false);
				sentaku6.SetActive(false);
				break;
		case 3:
				sentaku1.SetActive(false);
				sentaku2.SetActive(false);
				sentaku3.SetActive(false);
				sentaku4.SetActive(true);
				sentaku5.SetActive(false);
				sentaku6.SetActive(false);
				break;
		case 4:
				sentaku1.SetActive(false);
				sentaku2.SetActive(false);
				sentaku3.SetActive(false);
				sentaku4.SetActive(false);
				sentaku5.SetActive(true);
				sentaku6.SetActive(false);
				break;
		case 5:
				sentaku1.SetActive(false);
				sentaku2.SetActive(false);
				sentaku3.SetActive(false);
				sentaku4.SetActive(false);
				sentaku5.SetActive(false);
				sentaku6.SetActive(true);
				break;
				
				
		}
	}

	
}
