using UnityEngine;

/// <summary>
/// Speeds up the background animation while the button is held and points are spent (mot_f 1).
/// </summary>
public class roomcol : MonoBehaviour {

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
		// Ten times normal speed; any other mot_f value returns it to normal.
		GetComponent<Animator>().speed = 10;
	}else{
    	GetComponent<Animator>().speed = 1;
	}
	}
}
