/*
 * Closes a detail page by setting the animation flag, then half a second later hiding the page and
 * releasing zukan_m's page lock.
 */
using UnityEngine;

public class ui_setu : MonoBehaviour {

	public GameObject ozukan_m;
	zukan_m zukan_m;
	protected Animator anim;

	void Start()
	{
		anim = GetComponent<Animator>();
		zukan_m = ozukan_m.GetComponent<zukan_m>();


	}
	
	void Update()
	{
	}
	
	void OnClick()
	{	
		outobj();
	}
	
	void dest() {
		zukan_m.page_f = false;
		this.gameObject.SetActive(false);
	}
	
	public void outobj() {
		anim.SetBool("lvup_e", true);
		Invoke("dest", 0.5f);
		
	}
	
}
