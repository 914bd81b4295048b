/*
 * On its first click, plays ok_sound and the lvup_e animation; one second later it deactivates
 * itself and activates next, which chains to the following step. lvup_e is cleared once the
 * animator enters that state, so it acts as a one-shot trigger.
 */
using UnityEngine;

public class ochi_tuto_ok : MonoBehaviour {

	private AnimatorStateInfo currentBaseState;
	private Animator anim;
	public GameObject ok_sound;
	private GameObject ok_sound_i;
	public GameObject next;
	private bool ones;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.lvup_e")){
			lv_f();
		}	
	}
	
	void OnClick(){
		if(!ones){
			ones=true;
			ok_sound_i = Instantiate(ok_sound) as GameObject;
		anim.SetBool("lvup_e",true);
		Invoke("kesu",1.0f);
		}
	}

	void kesu (){
	
	gameObject.SetActive(false);
	next.SetActive(true);

	}

	void lv_f (){
	anim.SetBool("lvup_e",false);
	}
}
