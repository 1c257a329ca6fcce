/*
 * Moves the body from mouse input and collisions, and keeps state that other scripts read. While
 * score_total.tuto_f is 1, Update turns a press, drag and release inside the flick window into a
 * horizontal force. jump, called from main_crick on a tap, allows three upward kicks before the
 * floor is touched again. Landing on the floor spends the counters that jump raised: it spawns an
 * effect, shakes the camera and schedules bakuhatu. FixedUpdate publishes velocity, and rturn_f is
 * raised for a second at a time; the animation and turning scripts read both.
 */
using UnityEngine;

public class main_Flick : MonoBehaviour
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
	/// Scales the drag in screen pixels to force: with 3, a 100-pixel drag to the right gives
	/// AddForce(300, 0, 0).
	/// </summary>
	public float movePower = 3;
	
	public Vector3 point;
	/// <summary>
	/// Refreshed every physics step; chara_mot, face_mot and return_ng compare its magnitude with
	/// 4.
	/// </summary>
	public Vector3 velocity;
	
	/// <summary>
	/// Counts jumps since the last floor contact (1 to 3). The landing picks the small or large
	/// effect from it and resets it to 0.
	/// </summary>
	public int eff_f;

	/// <summary>
	/// Also counts jumps, but only bakuhatu resets it, after a delay that starts at landing. After
	/// a triple jump it is held at 4, so landings before that reset schedule nothing further.
	/// </summary>
	public int came_eff;
	
	/// <summary> カメラから見て、オブジェクトのどれくらい左右にFlickしたか。 </summary>
	private float directionX;
	private float directionY;
	
	
	
	private ShakeCamera ShakeCamera;
	

	private GameObject c_eff_objp;

	private bool reflec_f;

	private score_total score_t;

	private bool tuto1;


	public AudioClip audioClip7;
	public AudioClip audioClip8;
	public AudioClip audioClip11;
	public AudioClip audioClip12;
	public AudioClip audioClip13;
	public AudioClip audioClip30;
	public AudioClip bat;
	private AudioSource audioSource;
	private int ran;
	
	void Start ()
	{
		

		camera = GameObject.Find ("ShakeCamera");
		ShakeCamera = camera.transform.GetComponent<ShakeCamera> ();

		score_t = GameObject.Find ("score").GetComponent<score_total>();
		
		audioSource = this.gameObject.GetComponent<AudioSource> ();
		// sound_f is a lock on voice clips that main_crick shares; it is cleared here so the first
		// flick can speak.
		score_t.sound_f = false;
		

	}
	
	
	public void Update ()
	{
		// All mouse handling is skipped until score_total.tuto_f is 1.
		if (score_t.tuto_f == 1) {
			
						//飛ぶ	
						if (Input.GetKeyDown (KeyCode.Mouse0)) { 
			
								// Each press raises rturn_f for one second, which holds off the fw
								// animation state and the turn-to-camera scripts.
								rturn_f = true;
								Invoke ("rturn_fOff", 1f);
				
								isFlick = true;
				
								touchStartPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
								// isFlick stays true for only 1.2 seconds after the press, so a
								// later release applies no force. A FlickOff still pending from an
								// earlier press can end the window sooner.
								Invoke ("FlickOff", 1.2f);
						}
			
						if (Input.GetKey (KeyCode.Mouse0)) {
								touchEndPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
				
								// Any pointer movement while the button is held ends the click
								// window. main_crick then treats the release as a tap only if the
								// flick window has also closed.
								if (touchStartPos != touchEndPos) {
										ClickOff ();
								}
						}
			
						/// マウスが離されたとき
						if (Input.GetKeyUp (KeyCode.Mouse0)) {
								touchEndPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
				
								if (IsFlick ()) {
					
										// The drag is measured in screen pixels; screen x becomes
										// world x and screen y becomes world z in the AddForce
										// below.
										directionX = touchEndPos.x - touchStartPos.x;
										directionY = touchEndPos.y - touchStartPos.y;
										print ("movePower ");
					
										float mX = directionX * movePower;
										float mY = directionY * movePower;
					
										// The integer Random.Range excludes 20, so ran is 0 to 19
										// and only 0 to 5 pick a clip: about 6 flicks in 20 speak.
										// The lock is still taken for one second when no clip
										// plays.
										ran = Random.Range (0, 20);
					
										// Requires tuto_s to be 1; soun_m releases the lock one
										// second later.
										if ((score_t.tuto_s == 1) && !(score_t.sound_f)) {
												score_t.sound_f = true;
												Invoke ("soun_m", 1f);
						
												switch (ran) {
												case 0: 
														audioSource.clip = audioClip11;
														audioSource.PlayOneShot (audioClip11);
														break;
						
												case 1: 
														audioSource.clip = audioClip12;
														audioSource.PlayOneShot (audioClip12);
														break;
						
												case 2: 
														audioSource.clip = audioClip13;
														audioSource.PlayOneShot (audioClip13);
														break;
						
												case 3:
														audioSource.clip = audioClip30;
														audioSource.PlayOneShot (audioClip30);
														break;
				
												case 4: 
														audioSource.clip = audioClip7;
														audioSource.PlayOneShot (audioClip7);
														break;
						
												case 5: 
														audioSource.clip = audioClip8;
														audioSource.PlayOneShot (audioClip8);
														break;
						
												}
										}
					
										rigidbody.AddForce (mX, 0f, mY);
					
										if (score_t.tuto_a == 0 && !tuto1) {
												// Only positive pushes over 100 count, which is a
												// right or upward drag of more than about 33 pixels
												// at movePower 3. The first such flick while tuto_a
												// is 0 calls tutofff after 0.2 seconds, and only
												// once per instance.
												if (mX > 100 || mY > 100) {
														tuto1 = true;
														Invoke ("tutofff", 0.2f);
												}
					
										}
								} else {
					
								}
				
				
				
				
				
						}
				}
		
		}

	void FixedUpdate() {
		// Samples the rigidbody's velocity at point every physics step, so the readers see a value
		// at most one step old.
		point = transform.InverseTransformPoint(new Vector3(0f, -0.2f, 0f));
		velocity = rigidbody.GetPointVelocity(point);
	}
	
	/// <summary>
	/// Each call counts one jump. Only the first three since the floor last reset click_count add
	/// an upward velocity change of 10 and a spin, and each of those raises eff_f and came_eff.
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
			
			// The local Euler angles, in degrees, become the angular velocity. A world rotation of
			// exactly zero would give no spin, so (1, 1, 1) is used instead.
			if (transform.eulerAngles == new Vector3(0,0,0)) {
				
				rigidbody.angularVelocity = new Vector3(1f,1f,1f);
			}else {
				
				rigidbody.angularVelocity = new Vector3(tra_x,tra_y,tra_z);
			}
		}
	}

	void OnCollisionEnter(Collision collision) {

	// Landing on the object named floor ends a jump chain: click_count returns to 0 so jump works
	// again. One or two jumps spawn c_eff_obj with a 0.05 shake, three spawn c_eff_obj2 with 0.1,
	// and eff_f of 0 spawns nothing.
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


			if(came_eff == 1 || came_eff == 2){
				Invoke ("bakuhatu", 1f);
			}else if(came_eff == 3){
				// A triple jump's landing holds came_eff at 4 for two seconds and raises rturn_f
				// for one second.
				came_eff = 4;
				Invoke ("bakuhatu", 2f);
				rturn_f = true;
				Invoke ("rturn_fOff", 1f);
			}


			// A pending rebound from a reflec wall or a bat adds one more small effect and shake
			// to this landing.
			if (reflec_f){
				reflec_f = false;
				
				c_eff_objp = Instantiate (c_eff_obj) as GameObject;
				c_eff_objp.transform.position = new Vector3 (bom_x, bom_y, bom_z);
				
				Shake_value = 0.05f;
				ShakeCamera.CatchShake(Shake_value);
			}
		}
		
		// IndexOf equal to 0 matches names starting with reflec, reflec_side included. The push
		// reuses the last flick's drag at 5 per pixel instead of movePower.
		if (collision.transform.name.IndexOf ("reflec") == 0 || collision.transform.name.IndexOf ("reflec_side") == 0) {
			
			reflec_f = true;

			float mX = directionX * 5f;
			float mY = directionY * 5f;

			rigidbody.AddForce(mX, 0f, mY);
		}
	}

	void OnTriggerEnter(Collider other) {
		// Every trigger whose name starts with bat_bou plays the bat sound and marks a rebound.
		// Only the five exact names below also apply a force and a spin of 200 on each axis.
		if (other.transform.name.IndexOf("bat_bou") == 0) {

			audioSource.clip = bat;
			audioSource.PlayOneShot (bat);
		
			reflec_f = true;
			
			if (other.transform.name == "bat_bou"){
				rigidbody.AddForce(-500f,500f,500f);
				rigidbody.angularVelocity = new Vector3(200,200,200);
			}else if(other.transform.name == "bat_bou1"){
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
		// Each physics step inside senpuki adds 0.3 of upward velocity, whatever the mass.
		if(other.transform.name == "senpuki"){
			print("aaaaa");
			rigidbody.AddForce(Vector3.up * 0.3f, ForceMode.VelocityChange);
		}
	}

	public void bakuhatu(){
		came_eff = 0;
	}

	/// <summary>
	/// Finds the object named tu04 and calls dest on its ui_room_t.
	/// </summary>
	public void tutofff(){
		ui_room_t tu_04 = GameObject.Find("tu04").GetComponent<ui_room_t>();
		tu_04.dest();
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
	/// main_crick calls this on press. isClick holds for 0.2 seconds, unless Update clears it
	/// sooner because the pointer moved.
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

	public void soun_m(){
		score_t.sound_f = false;
	}


}
