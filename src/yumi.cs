/*
 * Drives the Animator flags at_yumi and fw_yumi, which the two public methods set and Update
 * clears.
 */
using UnityEngine;

public class yumi : MonoBehaviour
{

	public Animator anim;
	private AnimatorStateInfo currentBaseState;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		// Both flags are cleared as soon as the base layer reaches the yumi_at state.
		if(currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.yumi_at")){
			anim.SetBool("at_yumi",false);
			anim.SetBool("fw_yumi",false);
		}
	}

	public void yumi_mot_start(){
		anim.SetBool("at_yumi",true);		
	}
	public void fw_f(){
		anim.SetBool("fw_yumi",true);
	}
}
