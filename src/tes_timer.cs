/*
 * Drives the countdown label shown over a destroyed object and restores that object when time runs
 * out. Start places the label at a fixed offset from its root object. It then uses the root's
 * name, s_model1 to s_model6, to pick the PlayerPrefs keys t_timer_onN and startDateTimeN, which
 * either start a new 300-second repair or resume one saved in an earlier scene. Update shows the
 * time left each frame and at zero resets the saved state, calls ripare on the root's
 * s_bill_destroy once and destroys itself.
 */
using UnityEngine;
using System;

public class tes_timer : MonoBehaviour {
	private DateTime startDateTime1;
	private int t_timer_on1;
	private DateTime startDateTime2;
	private int t_timer_on2;
	private DateTime startDateTime3;
	private int t_timer_on3;
	private DateTime startDateTime4;
	private int t_timer_on4;
	private DateTime startDateTime5;
	private int t_timer_on5;
	private DateTime startDateTime6;
	private int t_timer_on6;

	private DateTime endDateTime;
	private DateTime oldDateTime;
	private TextMesh label;
	private TimeSpan timeLeft;
	/// <summary>
	/// Repair length in seconds, turned into repairTime in Start.
	/// </summary>
	private int tim = 300;//s

	private TimeSpan remainingTime;
	private TimeSpan elapsedTime;
	private TimeSpan repairTime;
	private int sc_point;
	private string datetimeString;
	public GameObject oya;
	private bool ripare_f;
	private s_bill_destroy s_bill_destroy;

	void Start () {
		// transform.root is the top of the hierarchy, so the s_bill_destroy component must be on
		// the topmost object above this timer.
		oya = transform.root.gameObject;
		float oya_posx1 = oya.transform.position.x;
		float oya_posy1 = oya.transform.position.y;
		float oya_posz1 = oya.transform.position.z;
		transform.position = new Vector3(oya_posx1-0.74f, oya_posy1+1.17f, oya_posz1-1.160001f);
		repairTime = new TimeSpan(0, 0, 0, tim);
		s_bill_destroy = oya.GetComponent<s_bill_destroy>();
		label = gameObject.GetComponent(typeof(TextMesh)) as TextMesh;

		if(oya.transform.name == "s_model1"){
			t_timer_on1 = PlayerPrefs.GetInt("t_timer_on1");
			startDateTime1 = DateTime.Now;
			// State 0 starts a new countdown and saves its start as ticks along with state 1;
			// state 1 resumes it. The 2 set in the resume branch is never written back, so the
			// stored state stays 1 until Update resets it to 0.
			if(t_timer_on1 == 0){
				t_timer_on1 = 1;
				PlayerPrefs.SetInt("t_timer_on1", t_timer_on1);
				PlayerPrefs.SetString("startDateTime1", startDateTime1.Ticks.ToString());
				endDateTime = startDateTime1 + repairTime;
			}else if(t_timer_on1 == 1){
				t_timer_on1 = 2;
				datetimeString = PlayerPrefs.GetString("startDateTime1");
				// Resuming yields end = saved start + 300 s: saved at T and reopened 120 s later,
				// elapsed is 120, remaining 180, and end is now plus 180. If more than 300 s have
				// passed, remaining is negative and the first Update finishes the repair.
				// long.Parse throws if the stored text is not a number.
				oldDateTime = new DateTime(long.Parse(datetimeString));
				elapsedTime = startDateTime1 - oldDateTime;
				remainingTime = repairTime - elapsedTime;
				endDateTime = startDateTime1 + remainingTime;
			}
		}else if(oya.transform.name == "s_model2"){
			t_timer_on2 = PlayerPrefs.GetInt("t_timer_on2");
			startDateTime2 = DateTime.Now;
			if(t_timer_on2 == 0){
			t_timer_on2 = 1;
			PlayerPrefs.SetInt("t_timer_on2", t_timer_on2);
			PlayerPrefs.SetString("startDateTime2", startDateTime2.Ticks.ToString());
			endDateTime = startDateTime2 + repairTime;
			}else if(t_timer_on2 == 1){
			t_timer_on2 = 2;
			datetimeString = PlayerPrefs.GetString("startDateTime2");
			oldDateTime = new DateTime(long.Parse(datetimeString));
			elapsedTime = startDateTime2 - oldDateTime;
			remainingTime = repairTime - elapsedTime;
			endDateTime = startDateTime2 + remainingTime;
			}
		}else if(oya.transform.name == "s_model3"){
			t_timer_on3 = PlayerPrefs.GetInt("t_timer_on3");
			startDateTime3 = DateTime.Now;
			if(t_timer_on3 == 0){
			t_timer_on3 = 1;
			PlayerPrefs.SetInt("t_timer_on3", t_timer_on3);
			PlayerPrefs.SetString("startDateTime3", startDateTime3.Ticks.ToString());
			endDateTime = startDateTime3 + repairTime;
			}else if(t_timer_on3 == 1){
			t_timer_on3 = 2;
			datetimeString = PlayerPrefs.GetString("startDateTime3");
			oldDateTime = new DateTime(long.Parse(datetimeString));
			elapsedTime = startDateTime3 - oldDateTime;
			remainingTime = repairTime - elapsedTime;
			endDateTime = startDateTime3 + remainingTime;
			}
		}else if(oya.transform.name == "s_model4"){
			t_timer_on4 = PlayerPrefs.GetInt("t_timer_on4");
			startDateTime4 = DateTime.Now;
			if(t_timer_on4 == 0){
			t_timer_on4 = 1;
			PlayerPrefs.SetInt("t_timer_on4", t_timer_on4);
			PlayerPrefs.SetString("startDateTime4", startDateTime4.Ticks.ToString());
			endDateTime = startDateTime4 + repairTime;
			}else if(t_timer_on4 == 1){
			t_timer_on4 = 2;
			datetimeString = PlayerPrefs.GetString("startDateTime4");
			oldDateTime = new DateTime(long.Parse(datetimeString));
			elapsedTime = startDateTime4 - oldDateTime;
			remainingTime = repairTime - elapsedTime;
			endDateTime = startDateTime4 + remainingTime;
			}
		}else if(oya.transform.name == "s_model5"){
			t_timer_on5 = PlayerPrefs.GetInt("t_timer_on5");
			startDateTime5 = DateTime.Now;
			if(t_timer_on5 == 0){
			t_timer_on5 = 1;
			PlayerPrefs.SetInt("t_timer_on5", t_timer_on5);
			PlayerPrefs.SetString("startDateTime5", startDateTime5.Ticks.ToString());
			endDateTime = startDateTime5 + repairTime;
			}else if(t_timer_on5 == 1){
			t_timer_on5 = 2;
			datetimeString = PlayerPrefs.GetString("startDateTime5");
			oldDateTime = new DateTime(long.Parse(datetimeString));
			elapsedTime = startDateTime5 - oldDateTime;
			remainingTime = repairTime - elapsedTime;
			endDateTime = startDateTime5 + remainingTime;
			}
		}else if(oya.transform.name == "s_model6"){
			t_timer_on6 = PlayerPrefs.GetInt("t_timer_on6");
			startDateTime6 = DateTime.Now;
			if(t_timer_on6 == 0){
			t_timer_on6 = 1;
			PlayerPrefs.SetInt("t_timer_on6", t_timer_on6);
			PlayerPrefs.SetString("startDateTime6", startDateTime6.Ticks.ToString());
			endDateTime = startDateTime6 + repairTime;
			}else if(t_timer_on6 == 1){
			t_timer_on6 = 2;
			datetimeString = PlayerPrefs.GetString("startDateTime6");
			oldDateTime = new DateTime(long.Parse(datetimeString));
			elapsedTime = startDateTime6 - oldDateTime;
			remainingTime = repairTime - elapsedTime;
			endDateTime = startDateTime6 + remainingTime;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		// If Start matched no name, endDateTime keeps its default minimum value, so the countdown
		// is already over on the first frame.
		timeLeft = endDateTime - DateTime.Now;
		if(timeLeft < TimeSpan.Zero){
			timeLeft = TimeSpan.Zero;
			// Setting state 0 lets the next timer created for this object start a fresh countdown
			// in Start.
			if(oya.transform.name == "s_model1"){
				t_timer_on1 = 0;
				PlayerPrefs.SetInt("t_timer_on1", t_timer_on1);
			}else if(oya.transform.name == "s_model2"){
				t_timer_on2 = 0;
				PlayerPrefs.SetInt("t_timer_on2", t_timer_on2);
			}else if(oya.transform.name == "s_model3"){
				t_timer_on3 = 0;
				PlayerPrefs.SetInt("t_timer_on3", t_timer_on3);
			}else if(oya.transform.name == "s_model4"){
				t_timer_on4 = 0;
				PlayerPrefs.SetInt("t_timer_on4", t_timer_on4);
			}else if(oya.transform.name == "s_model5"){
				t_timer_on5 = 0;
				PlayerPrefs.SetInt("t_timer_on5", t_timer_on5);
			}else if(oya.transform.name == "s_model6"){
				t_timer_on6 = 0;
				PlayerPrefs.SetInt("t_timer_on6", t_timer_on6);
			}

			if(!ripare_f){
				ripare_f = true;
				s_bill_destroy.ripare ();
				// Destroy is deferred to the end of the frame, so the label line below still runs
				// once and shows 0:00.
				Destroy(gameObject);
			}
		}
		// Minutes and zero-padded seconds, so 185 seconds shows "3:05".
		label.text = string.Format("{0}:{1:D2}", timeLeft.Minutes, timeLeft.Seconds);
	}
}
