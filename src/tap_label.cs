/*
 * Shows a passed integer in this object's UILabel, fetching the label on every call.
 */
using UnityEngine;

public class tap_label : MonoBehaviour {
	
	public UILabel label;
	
	score_total score_t;
	
	int gagaga;
	
	public void tap_text (int poin) {
		label = transform.GetComponent<UILabel>();
		label.text = poin.ToString();
	}
	
}
