/*
 * Watches the Animator's base layer and starts a fade to the "sayuri_zukan2" scene once the
 * "end_mot2" state is reached. Holding the mouse button plays the animation five times faster.
 */
using UnityEngine;

public  class ending : MonoBehaviour {
	
	protected Animator animator;
	
	public bool mot_f = false;

	void Start () {
		animator = GetComponent<Animator>();
	}
	
	void Update () {
		AnimatorStateInfo outCurState = animator.GetCurrentAnimatorStateInfo(0);
		// mot_f makes the scene change fire only once, although the state stays current over many
		// frames.
		if (!mot_f&&outCurState.nameHash == Animator.StringToHash("Base Layer.end_mot2")){//もし、
			mot_f =true;
			SingletonMonoBehaviour<score_total>.Instance.LoadLevel("sayuri_zukan2",0.3f);
		}
		
		// Only the press and release frames change the speed, so it stays at 5 for as long as the
		// button is held.
		if (Input.GetMouseButtonDown(0)) {
			animator.speed=5f;
		}else if (Input.GetMouseButtonUp(0)) {
			animator.speed=1f;
		}
	}
}
