/*
 * Turns mouse presses on this object's collider into jumps on the sibling main_Flick and plays a
 * random voice clip. OnMouseDown opens main_Flick's click window. OnMouseUp, when tuto_c is 1,
 * jumps if the flick window has closed or the press still counts as a click. A held press or an
 * unmoved quick tap jumps, while a quick drag only flicks.
 */
using UnityEngine;

public class main_crick : MonoBehaviour
{


	private main_Flick main_Flick;

	private score_total score_t;

	private bool tuto1;


	public AudioClip audioClip;
	public AudioClip audioClip06;
	public AudioClip audioClip09;
	public AudioClip audioClip10;
	public AudioClip audioClip22;
	public AudioClip audioClip25;
	public AudioClip audioClip27;
	public AudioClip audioClip28;
	public AudioClip audioClip29;
	private AudioSource audioSource;
	private int ran;

	void Start(){

		main_Flick = transform.GetComponent<main_Flick> ();

		score_t = GameObject.Find ("score").GetComponent<score_total>();

		audioSource = this.gameObject.GetComponent<AudioSource> ();
		// Clears the voice lock shared with main_Flick so the first tap can speak.
		score_t.sound_f = false;
	}

	void OnMouseDown()
	{
			main_Flick.ClickOn ();
	}
	void OnMouseUp(){
		if(score_t.tuto_c == 1){
			if (!main_Flick.IsFlick() || main_Flick.IsClick()){
				main_Flick.jump ();
				// Range(0, 21) yields 0 to 20 and only 0 to 8 play a clip, about 9 releases in 21.
				// The one-second lock is taken either way.
				ran = Random.Range (0, 21);


				// Requires tuto_s to be 1; soun_m2 releases the lock one second later.
				if((score_t.tuto_s == 1) && !(score_t.sound_f)){
					score_t.sound_f = true;
					Invoke("soun_m2",1f);
					switch (ran){
					case 0: 
						audioSource.clip = audioClip;
						audioSource.PlayOneShot(audioClip);
						break;

					case 1: 
						audioSource.clip = audioClip06;
						audioSource.PlayOneShot(audioClip06);
						break;

					case 2: 
						audioSource.clip = audioClip09;
						audioSource.PlayOneShot(audioClip09);
						break;

					case 3: 
						audioSource.clip = audioClip10;
						audioSource.PlayOneShot(audioClip10);
						break;

					case 4: 
						audioSource.clip = audioClip22;
						audioSource.PlayOneShot(audioClip22);
						break;

					case 5: 
						audioSource.clip = audioClip25;
						audioSource.PlayOneShot(audioClip25);
						break;

					case 6: 
						audioSource.clip = audioClip27;
						audioSource.PlayOneShot(audioClip27);
						break;

					case 7: 
						audioSource.clip = audioClip28;
						audioSource.PlayOneShot(audioClip28);
						break;

					case 8: 
						audioSource.clip = audioClip29;
						audioSource.PlayOneShot(audioClip29);
						break;

					}
				}

				// The first jump while tuto_a is 0 removes tu06 through its ui_room_t.dest after
				// 0.2 seconds, once per instance.
				if(score_t.tuto_a == 0 && !tuto1){
					tuto1 = true;
					Invoke("tutoffff",0.2f);
				}

			}

		}

	}

	public void tutoffff(){
		ui_room_t tu_06 = GameObject.Find("tu06").GetComponent<ui_room_t>();
		tu_06.dest();
	}
	
	public void soun_m2(){
		score_t.sound_f = false;
	}


}
