/*
 * Controls one entry in the collection list, named "sayuri01" to "sayuri16". Start compares the
 * entry's number against the shared yomei_lv to choose which overlay objects to show. A click
 * opens the detail page setu only when the entry is reached, using zukan_m.page_f as a lock.
 * ui_setu clears that lock when the page closes.
 */
using UnityEngine;
using System.Collections.Generic;// For Dict,List

public class ui_sayuri : MonoBehaviour 
{
	public GameObject ozukan_m;
	zukan_m zukan_m;
	private score_total score_t;
	public GameObject setu;
	public GameObject h0;
	
	public GameObject sh;
	public GameObject unrock;
	public GameObject rock;
	
	public GameObject unrock2;
	public GameObject rock2;

	public AudioClip audioClip;
	AudioSource audioSource;


	void Start()
	{
		score_t = GameObject.Find ("score").GetComponent<score_total>();
		zukan_m = ozukan_m.GetComponent<zukan_m>();
	
		audioSource = gameObject.GetComponent<AudioSource> ();
		
		// Entry "sayuriNN" counts as reached when yomei_lv is at least NN-1, so "sayuri05"
		// switches at level 4. The && pairs bind before the || chain. "sayuri01" is never changed
		// here and keeps its scene defaults.
		if (score_t.yomei_lv >= 1 && transform.name == "sayuri02" || score_t.yomei_lv >= 2 && transform.name == "sayuri03" || score_t.yomei_lv >= 3 && transform.name == "sayuri04" || score_t.yomei_lv >= 4 && transform.name == "sayuri05" || score_t.yomei_lv >= 5 && transform.name == "sayuri06" || score_t.yomei_lv >= 6 && transform.name == "sayuri07" || score_t.yomei_lv >= 7 && transform.name == "sayuri08" || score_t.yomei_lv >= 8 && transform.name == "sayuri09" || score_t.yomei_lv >= 9 && transform.name == "sayuri10" || score_t.yomei_lv >= 10 && transform.name == "sayuri11" || score_t.yomei_lv >= 11 && transform.name == "sayuri12" || score_t.yomei_lv >= 12 && transform.name == "sayuri13" || score_t.yomei_lv >= 13 && transform.name == "sayuri14" || score_t.yomei_lv >= 14 && transform.name == "sayuri15") {
			
			sh.SetActive(false);
			unrock.SetActive(false);
			
			h0.SetActive(true);
			rock.SetActive(true);

		}else if (score_t.yomei_lv >= 15 && transform.name == "sayuri16"){
			sh.SetActive(false);
			unrock.SetActive(false);
			h0.SetActive(true);
			rock.SetActive(true);

			unrock2.SetActive(false);
			rock2.SetActive(true);
		}
		

	}
	
	void Update()
	{

	}
	
	void OnClick()
	{	
		
		// The flag is set before the check so that only one page can open at a time. If the entry
		// is not reached, it is released at once so other entries stay clickable.
		if(!zukan_m.page_f){
		zukan_m.page_f = true;
			// This uses the same NN-1 threshold as Start, plus "sayuri01" at level 0 or above. A
			// negative level therefore blocks every entry.
			if( score_t.yomei_lv >= 0 && transform.name == "sayuri01" || score_t.yomei_lv >= 1 && transform.name == "sayuri02" || score_t.yomei_lv >= 2 && transform.name == "sayuri03" || score_t.yomei_lv >= 3 && transform.name == "sayuri04" || score_t.yomei_lv >= 4 && transform.name == "sayuri05" || score_t.yomei_lv >= 5 && transform.name == "sayuri06" || score_t.yomei_lv >= 6 && transform.name == "sayuri07" || score_t.yomei_lv >= 7 && transform.name == "sayuri08" || score_t.yomei_lv >= 8 && transform.name == "sayuri09" || score_t.yomei_lv >= 9 && transform.name == "sayuri10" || score_t.yomei_lv >= 10 && transform.name == "sayuri11" || score_t.yomei_lv >= 11 && transform.name == "sayuri12" || score_t.yomei_lv >= 12 && transform.name == "sayuri13" || score_t.yomei_lv >= 13 && transform.name == "sayuri14" || score_t.yomei_lv >= 14 && transform.name == "sayuri15" || score_t.yomei_lv >= 15 && transform.name == "sayuri16") {
					
				setu.SetActive(true);

				audioSource.clip = audioClip;
				audioSource.PlayOneShot(audioClip);
				
				}else{
				zukan_m.page_f = false;
				}
			
		}
	}
	
	


}
