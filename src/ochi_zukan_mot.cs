/*
 * Controls the character model on the collection screen. Setting mot_on with mot_pose plays the
 * animation bool named pose plus that number, turns the model to 180 degrees and eases it toward a
 * fixed viewing position. Setting mot_off eases the model back to its start position, plays fw and
 * clears mot_off after half a second. rot_r and rot_l spin the model at 90 degrees per second.
 * Each animator bool is cleared once its state is entered, so each one acts as a one-shot trigger.
 */
using UnityEngine;

public class ochi_zukan_mot : MonoBehaviour {
	
	
	protected Animator anim;
	ui_setu ui_setu;
	private bool ones_f;
	private Vector3 old_trans;
	private Vector3 new_trans;
	
	private AnimatorStateInfo currentBaseState;
	public bool mot_on;
	public bool mot_off;

	public bool rot_r;
	public bool rot_l;
	public int mot_pose;
	private float smoothing = 20f;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		old_trans = transform.position;
		new_trans = new Vector3(0,-0.68f,-8);
		
	}
	
	// Update is called once per frame
	void Update () {

			currentBaseState = anim.GetCurrentAnimatorStateInfo(0);

		
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose0")){
			anim.SetBool("pose0",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose1")){
			anim.SetBool("pose1",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose2")){
			anim.SetBool("pose2",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose3")){
			anim.SetBool("pose3",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose4")){
			anim.SetBool("pose4",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose5")){
			anim.SetBool("pose5",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose6")){
			anim.SetBool("pose6",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose7")){
			anim.SetBool("pose7",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose8")){
			anim.SetBool("pose8",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose9")){
			anim.SetBool("pose9",false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_lv_pose10")){
			anim.SetBool("pose10",false);
		}
		
		
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.m_fw")){
			anim.SetBool("fw",false);
		}
		
		// ones_f pairs the two flags: a pose starts only once for each mot_on, and mot_off takes
		// effect only after a pose has started.
		if (mot_on && !ones_f) {
			ones_f = true;
			// For example, mot_pose 3 sets pose3, which the checks above clear once m_lv_pose3 is
			// entered.
			anim.SetBool("pose" + mot_pose, true);
			transform.rotation = Quaternion.Euler(0, 180, 0);
		}
		if (mot_off && ones_f) {
			mot_on = false;
			transform.rotation = Quaternion.Euler(0, 180, 0);
			// mot_off stays true for half a second, so FixedUpdate keeps easing toward old_trans
			// during that time.
			Invoke("retrn_f",0.5f);
			ones_f = false;
			
			anim.SetBool("fw",true);
			
		}	
		
		
	}
	
	
	void FixedUpdate() {
		
		if(mot_on){
			
			// Each step covers the fraction smoothing * deltaTime of the remaining distance, which
			// is 0.4 at a 0.02 s fixed step. The model therefore keeps closing in on the target
			// rather than arriving at a set time.
			transform.position =    
				Vector3.Lerp( transform.position, new_trans,smoothing * Time.deltaTime );
		}
		
		if(mot_off){
			transform.position =    
				Vector3.Lerp( transform.position, old_trans,smoothing * Time.deltaTime );
		}

		if(rot_r){
		transform.Rotate(new Vector3(0,90,0) * Time.deltaTime);
		}

				if(rot_l){
				transform.Rotate(new Vector3(0,-90,0) * Time.deltaTime);
				}
	}
	
	void retrn_f (){
		mot_off = false;
		
	}
	
	
}
