/*
 * Records which character the player picked in the collection screen when one of the numbered
 * buttons is clicked. Start caches the shared score object and the collection manager. A click
 * writes the choice to both the score object and saved preferences, then tells the collection
 * manager and closes the parent page through its ui_setu component.
 */
using UnityEngine;
using System.Collections.Generic;// For Dict,List

public class selccha : MonoBehaviour 
{
	private score_total score_t;
	public GameObject ozukan_m;
	zukan_m zukan_m;
	ui_setu ui_setu;
	

	/// <summary>
	/// OnClick relies on both references cached here, so a click before Start has run would hit
	/// unset fields.
	/// </summary>
	void Start()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		zukan_m = ozukan_m.GetComponent<zukan_m>();

	}
	
	void Update()
	{
		

	}
	
	void OnClick()
	{
		// The page component is looked up on the parent at click time, so this button must stay a
		// direct child of the object carrying ui_setu.
		GameObject _parent = transform.parent.gameObject;	
		ui_setu = _parent.GetComponent<ui_setu>();

		// Button names map to a zero-based index: "kosu_tN" stores N-1, so "kosu_t10" gives 9. A
		// name outside kosu_t1 to kosu_t16 leaves the stored choice unchanged but still runs the
		// two calls below.
		if (transform.name == "kosu_t1") {
			score_t.SerectChara = 0;
			// Saving right away keeps the choice across sessions under the key "SerectChara".
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t2") {
			score_t.SerectChara = 1;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t3") {
			score_t.SerectChara = 2;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t4") {
			score_t.SerectChara = 3;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t5") {
			score_t.SerectChara = 4;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t6") {
			score_t.SerectChara = 5;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t7") {
			score_t.SerectChara = 6;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t8") {
			score_t.SerectChara = 7;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t9") {
			score_t.SerectChara = 8;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t10") {
			score_t.SerectChara = 9;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t11") {
			score_t.SerectChara = 10;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t12") {
			score_t.SerectChara = 11;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t13") {
			score_t.SerectChara = 12;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t14") {
			score_t.SerectChara = 13;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t15") {
			score_t.SerectChara = 14;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		} else if (transform.name == "kosu_t16") {
			score_t.SerectChara = 15;
			PlayerPrefs.SetInt( "SerectChara", score_t.SerectChara );
		}


		// This runs after the index is stored, so selcha sees the new value before the page begins
		// closing.
		zukan_m.selcha ();
		ui_setu.outobj ();

		
	}
}
