/*
 * Drives a room character model. It shows the hair picked by score_total.Serecthair, raises
 * Animator bools from ui_col.mot_f and score_t.chara_lv, and moves or spins the model in
 * FixedUpdate according to public flags. Other components signal it through score_total flags and
 * its own public bools. Update consumes one-shot flags by clearing them. LateUpdate resets tame
 * and fw every frame, so they stay true only while Update keeps setting them.
 */
using System.Collections.Generic;
using UnityEngine;

public class ochi_room_mot : MonoBehaviour {

	protected Animator anim;
	private AnimatorStateInfo currentBaseState;
	private ui_col ui_col;
	private score_total score_t;
	public GameObject c_eff_obj_kaihuku;
	public GameObject shiro;
	public GameObject gokou;
	/// <summary>
	/// The list index is used as the hair number. Its order must therefore match Serecthair, and
	/// Serecthair must stay below its count.
	/// </summary>
	private List<Transform> hair_list = new List<Transform>();

	private Vector3 old_trans;
	private Vector3 new_trans;
	private Vector3 r_trans;
	private float smoothing = 3F;
	public bool mot_on;
	public bool mot_off;
	public bool mot_r;
	public bool rot_r;
	public bool rot_l;
	public bool pose_mot;
	public bool fw_mot;

	void Start () {
		anim = GetComponent<Animator>();
		this.ui_col = GameObject.Find("syouhi_b2").GetComponent<ui_col>();
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		// Only grandchildren and deeper are tested, because loop_bone checks the children of the
		// transform it receives, not the transform itself. Within each branch, a node's
		// descendants are added before the node.
		foreach (Transform chiren in transform) {
			loop_bone (chiren);
		}
		hair_list [score_t.Serecthair].gameObject.SetActive (true);
		old_trans = new Vector3 (0f, -0.72f, -4.89f);
		new_trans = new Vector3 (0f, 0.1f, -11f);
		r_trans = new Vector3 (0f, -0.7f, -8f);
	}

	void hair_up() {
		// Both swaps assume Serecthair was already stepped before the flag was set: up hides
		// index Serecthair-1, down hides Serecthair+1, and each shows Serecthair.
		hair_list [score_t.Serecthair - 1].gameObject.SetActive (false);
		hair_list [score_t.Serecthair].gameObject.SetActive (true);
	}

	void hair_down() {
		hair_list [score_t.Serecthair + 1].gameObject.SetActive (false);
		hair_list [score_t.Serecthair].gameObject.SetActive (true);
	}

	void Update () {
		if (score_t.hairhenkou_up) {
			score_t.hairhenkou_up = false;
			hair_up ();
		}
		if (score_t.hairhenkou_down) {
			score_t.hairhenkou_down = false;
			hair_down ();
		}
		// Each pose or motion bool is turned off as soon as the animator is in the matching Base
		// Layer state.
		currentBaseState = anim.GetCurrentAnimatorStateInfo (0);
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose0")) {
			anim.SetBool ("pose0", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose1")) {
			anim.SetBool ("pose1", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose2")) {
			anim.SetBool ("pose2", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose3")) {
			anim.SetBool ("pose3", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose4")) {
			anim.SetBool ("pose4", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose5")) {
			anim.SetBool ("pose5", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose6")) {
			anim.SetBool ("pose6", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose7")) {
			anim.SetBool ("pose7", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose8")) {
			anim.SetBool ("pose8", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose9")) {
			anim.SetBool ("pose9", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_pose10")) {
			anim.SetBool ("pose10", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_lv_in")) {
			anim.SetBool ("m_lv", false);
		}
		if (currentBaseState.fullPathHash == Animator.StringToHash ("Base Layer.m_fw")) {
			anim.SetBool ("fw", false);
		}
		// A mot_f of 1 shows c_eff_obj_kaihuku and raises tame. A value of 0 hides it and raises
		// fw. A value of 2 starts the level-up sequence once. Any other value does nothing here.
		if (this.ui_col.mot_f == 1) {
			c_eff_obj_kaihuku.SetActive (true);
			anim.SetBool ("tame",true);
		} else if (this.ui_col.mot_f == 0) {
			c_eff_obj_kaihuku.SetActive (false);
			anim.SetBool ("fw",true);
		} else if (this.ui_col.mot_f == 2) {
			// This code never clears lv_rock. Even if mot_f stays at 2 for many frames, only one
			// shiro is spawned.
			if (!score_t.lv_rock) {
				score_t.lv_rock = true;
				// The clone replaces the shiro field, so a later pass would copy that clone
				// instead of the object first assigned.
				shiro =  (GameObject)Instantiate (shiro);
				c_eff_obj_kaihuku.SetActive (false);
				anim.SetBool ("tame",true);
				mot_on = true;
				rot_r = true;
			}
		}
		if (pose_mot) {
			pose_mot = false;
			// For example, a chara_lv of 3 raises "pose3". The m_lv_pose3 check above clears it
			// once that state is reached.
			anim.SetBool ("pose" + score_t.chara_lv, true);
		}
	}
	void loop_bone (Transform child_n) {
		foreach (Transform chiren in child_n) {
			loop_bone (chiren);
			if (chiren.name.IndexOf ("hair") == 0) {
				hair_list.Add (chiren);
			}
		}
	}

	void LateUpdate () {
		anim.SetBool ("tame",false);
		anim.SetBool ("fw",false);
	}

	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed step. With a 0.02 s step, mot_on covers
	/// 6% of the remaining distance per step, mot_off 42% and mot_r 9%. The approach is geometric
	/// and never lands exactly. If several flags are true, their moves apply in order within one
	/// step.
	/// </summary>
	void FixedUpdate () {
		if (mot_on) {
			transform.position = Vector3.Lerp(transform.position, new_trans, smoothing * Time.deltaTime);
		}
		if (mot_off) {
			transform.position = Vector3.Lerp(transform.position, old_trans, smoothing * 7 * Time.deltaTime);
		}
		if (mot_r) {
			transform.position = Vector3.Lerp(transform.position, r_trans, smoothing *1.5f * Time.deltaTime);
		}
		if (rot_r) {
			// rot_r turns the model 270 degrees per second about Y, and rot_l turns it 90 degrees
			// per second the other way. Neither rotation stops by itself.
			transform.Rotate(new Vector3(0, 90, 0) * Time.deltaTime*3);
		}
		if (rot_l) {
			transform.Rotate(new Vector3(0, -90, 0) * Time.deltaTime);
		}
	}
}
