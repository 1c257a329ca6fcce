/*
 * Runs the same flick, jump and landing logic as main_Flick, without voice clips or tu objects,
 * and pairs with main_crick_t, face_mot_t and return_ng_t. While tuto_f is 1, a press and release
 * within 0.2 seconds becomes a horizontal force. jump allows three upward kicks per floor contact.
 * Each landing spawns an effect and shakes the camera according to the jump count. velocity and
 * rturn_f are published for the paired scripts.
 */
using UnityEngine;

public class main_Flick_t : MonoBehaviour
{
	/// <summary>
	/// フリックでとぶ
	/// </summary>
	/// <summary>
	/// エフェクトのオブジェクト
	/// </summary>
	public GameObject c_eff_obj;
	public GameObject c_eff_obj2;
	
	public GameObject camera;
	
	public float Shake_value;

	/// <summary>
	/// フリック検知用
	/// </summary>
	private bool isFlick;
	private bool isClick;
	public  bool rturn_f;
	public int click_count;
	
	private Vector3 touchStartPos;
	private Vector3 touchEndPos;
	
	private Vector3 tapStartPos;
	private Vector3 tapEndPos;
	
	/// <summary>
	/// Applies 1 force unit per drag pixel: a 50-pixel drag upward gives AddForce(0, 0, 50).
	/// </summary>
	public float movePower = 1;
	
	public Vector3 point;
	/// <summary>
	/// Refreshed every physics step; face_mot_t and return_ng_t compare its magnitude with 4.
	/// </summary>
	public Vector3 velocity;
	
	/// <summary>
	/// Counts jumps since the last floor contact (1 to 3); the landing effect is chosen from it and
	/// it is reset to 0.
	/// </summary>
	public int eff_f;
	

	/// <summary>
	/// Reset only by bakuhatu after a landing delay; held at 4 after a triple jump.
	/// </summary>
	public int came_eff;
	
	/// <summary> カメラから見て、オブジェクトのどれくらい左右にFlickしたか。 </summary>
	private float directionX;
	private float directionY;
	
	private ShakeCamera ShakeCamera;
	
	private GameObject c_eff_objp;

	private score_total score_t;

	private bool reflec_f;
	
	void Start ()
	{


		camera = GameObject.Find ("ShakeCamera");
		ShakeCamera = camera.transform.GetComponent<ShakeCamera> ();

		score_t = GameObject.Find ("score").GetComponent<score_total>();
		
	}
	
	
	public void Update ()
	{
		// All mouse handling waits until score_total.tuto_f is 1.
		if(score_t.tuto_f == 1){

		//飛ぶ	
		if (Input.GetKeyDown (KeyCode.Mouse0))
		{ 
			
			// Raises rturn_f for one second, which pauses f_def and the turn back to the camera.
			rturn_f = true;
			Invoke("rturn_fOff",1f);
				
			isFlick = true;
				
			touchStartPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z);
				// The flick window is 0.2 seconds here. A slower release applies no force, and
				// main_crick_t counts it as a tap.
				Invoke("FlickOff",0.2f);
		}
		
		if (Input.GetKey (KeyCode.Mouse0)){
			touchEndPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z);
				
			// Movement while the button is held closes the click window.
			if (touchStartPos != touchEndPos){
				ClickOff();
			}
		}
		
	   /// マウスが離されたとき
		if (Input.GetKeyUp (KeyCode.Mouse0)){
			touchEndPos = new Vector3(Input.mousePosition.x,Input.mousePosition.y,Input.mousePosition.z);
				
			  if ( IsFlick() ) {
					
					// Drag in pixels: screen x maps to world x and screen y maps to world z.
					directionX = touchEndPos.x - touchStartPos.x;
					directionY = touchEndPos.y - touchStartPos.y;


					float mX = directionX * movePower;
					float mY = directionY * movePower;

					rigidbody.AddForce(mX,0f,mY);
				}else{

				}


		}

		}
	}

	/// <summary>
	/// Refreshes the sampled point velocity every physics step.
	/// </summary>
	void FixedUpdate() {
			point = transform.InverseTransformPoint(new Vector3(0f, -0.2f, 0f));
			velocity = rigidbody.GetPointVelocity(point);
	}
	
	/// <summary>
	/// Only the first three calls since the last floor contact kick upward by 10 and spin, and each
	/// of those raises eff_f and came_eff.
	/// </summary>
	public void jump(){
		
		click_count = click_count + 1;
		
		if (click_count == 1 || click_count == 2 || click_count == 3) {
			eff_f = eff_f + 1;
			came_eff = came_eff + 1;
			
			rigidbody.AddForce (Vector3.up * 10, ForceMode.VelocityChange);
			
			
			float tra_x = transform.localEulerAngles.x;
			float tra_y = transform.localEulerAngles.y;
			float tra_z = transform.localEulerAngles.z;
			
			// Uses the local Euler angles in degrees as angular velocity, or (1, 1, 1) when the
			// world rotation is exactly zero.
			if (transform.eulerAngles == new Vector3(0,0,0)) {
				
				rigidbody.angularVelocity = new Vector3(1f,1f,1f);
			}else {
				
				rigidbody.angularVelocity = new Vector3(tra_x,tra_y,tra_z);
			}
		}
	}
	

	void OnCollisionEnter(Collision collision) {
		
		// A floor landing resets click_count. One or two jumps give the small effect and a 0.05
		// shake; three give the large one and 0.1.
		if (collision.transform.name == "floor") {
			float bom_x = transform.position.x;
			float bom_y = transform.position.y;
			float bom_z = transform.position.z;

		

			click_count = 0;
			


			if (eff_f == 1 || eff_f == 2) {
				eff_f = 0; 
	
				c_eff_objp = Instantiate (c_eff_obj) as GameObject;
				c_eff_objp.transform.position = new Vector3 (bom_x, bom_y, bom_z);
		
				Shake_value = 0.05f;
				ShakeCamera.CatchShake(Shake_value);
			
			} else if (eff_f == 3) {
				
				eff_f = 0;
				
				c_eff_objp = Instantiate (c_eff_obj2) as GameObject;
				c_eff_objp.transform.position = new Vector3 (bom_x, bom_y, bom_z);
				
				Shake_value = 0.1f;
				ShakeCamera.CatchShake(Shake_value);
				
			}

			// After a triple jump, came_eff holds at 4 for two seconds and rturn_f rises for one
			// second.
			if(came_eff == 1 || came_eff == 2){
				Invoke ("bakuhatu", 1f);
			}else if(came_eff == 3){
				came_eff = 4;
				Invoke ("bakuhatu", 2f);
				rturn_f = true;
				Invoke ("rturn_fOff", 1f);
			}

			// A rebound marked by a reflec wall or a bat adds one more small effect on landing.
			if (reflec_f){
				reflec_f = false;
				
				c_eff_objp = Instantiate (c_eff_obj) as GameObject;
				c_eff_objp.transform.position = new Vector3 (bom_x, bom_y, bom_z);
				
				Shake_value = 0.05f;
				ShakeCamera.CatchShake(Shake_value);
			}
		}
	
		
		// Matches any name starting with reflec and pushes along the last drag at 5 per pixel.
		if (collision.transform.name.IndexOf ("reflec") == 0 || collision.transform.name.IndexOf ("reflec_side") == 0) {
			
			reflec_f = true;
			
			float mX = directionX * 5f;
			float mY = directionY * 5f;
			
			rigidbody.AddForce(mX, 0f, mY);
		}
	}
	
	void OnTriggerEnter(Collider other) {
		// Bats marked by a bat_bou prefix set the rebound; only the five exact names add force and
		// spin, and no sound plays here.
		if (other.transform.name.IndexOf("bat_bou") == 0) {
			
			reflec_f = true;
			
			if (other.transform.name == "bat_bou"){
				
				rigidbody.AddForce(-500f,500f,500f);
				rigidbody.angularVelocity = new Vector3(200,200,200);
			}else if(other.transform.name == "bat_bou1"){
				print ("bat_bou1+");
				rigidbody.AddForce(0f,250f,-250f);
				rigidbody.angularVelocity = new Vector3(200,200,-200);
				
			}else if(other.transform.name == "bat_bou2"){
				rigidbody.AddForce(-250f,250f,0f);
				rigidbody.angularVelocity = new Vector3(-200,200,200);
				
			}else if(other.transform.name == "bat_bou3"){
				rigidbody.AddForce(0f,250f,250f);
				rigidbody.angularVelocity = new Vector3(-200,200,-200);
				
			}else if(other.transform.name == "bat_bou4"){
				rigidbody.AddForce(250f,250f,0f);
				rigidbody.angularVelocity = new Vector3(-200,200,200);
				
			}
			
		}
		
	}
	
	void OnTriggerStay(Collider other) {
		// Adds 0.3 of upward velocity every physics step while inside senpuki.
		if(other.transform.name == "senpuki"){
			print("aaaaa");
			rigidbody.AddForce(Vector3.up * 0.3f, ForceMode.VelocityChange);
		}
	}

	/// <summary>
	/// Reopens came_eff counting after the landing delay.
	/// </summary>
	public void bakuhatu(){
		came_eff = 0;
	}


	/// <summary>
	/// IsFlickをfalseに変更
	/// </summary>
	public void FlickOff()
	{
		isFlick = false;
	}

	public void rturn_fOff()
	{
		rturn_f = false;
	}

	/// <summary>
	/// TouchがFlickならtrueを返す
	/// </summary>
	public bool IsFlick()
	{
		return isFlick;
	}
	
	/// <summary>
	/// main_crick_t calls this on press; the click lasts 0.2 seconds unless movement ends it
	/// sooner.
	/// </summary>
	public void ClickOn()
	{
		isClick = true;
		Invoke("ClickOff",0.2f);
	}
	public bool IsClick()
	{
		return isClick;
	}

	/// <summary>
	/// IsClickをfalseに変更
	/// </summary>
	public void ClickOff()
	{
		isClick = false;
	}



}
