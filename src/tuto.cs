using UnityEngine;

public class tuto : MonoBehaviour {

	private score_total score_t;//スコア計算クラス

	bool tu01;

	// Use this for initialization
	void Start () {	
		score_t = GameObject.Find("score").GetComponent<score_total>();//取ってくる
	}//void Start () {
	
	// Update is called once per frame
	void Update () {

		// Runs only on the first Update; the object is already active for Update to be called at
		// all.
		if(!tu01){
			tu01=true;
			gameObject.SetActive(true);
		}
	}
}
