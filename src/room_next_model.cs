/*
 * Shows the model for the next character level. Start collects every descendant whose name begins
 * with hair and shows the one indexed by score_total.chara_lv. While nex_m_f is set, it plays fw
 * and hides gokou. nx_mdl clears ui_col's level-up state, sets score_total.charahenkou and
 * destroys this model.
 */
using UnityEngine;
using System.Collections.Generic;
public class room_next_model : MonoBehaviour {

	
	
	protected Animator anim;
	public GameObject ui_lvup;
	private AnimatorStateInfo currentBaseState;
	// Use this for initialization
	void Start () {
		ui_col = GameObject.Find("syouhi_b2").GetComponent<ui_col>();
		anim = GetComponent<Animator>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		foreach(Transform children in transform){
			loop_bone(children);
		}
		// Because the hair list is indexed by level, the model needs at least chara_lv + 1 hair
		// objects in depth-first order.
		hair_list[score_t.chara_lv].gameObject.SetActive(true);
	}
	
	void loop_bone(Transform child_n){
		foreach(Transform children in child_n){
			loop_bone(children);
			if(children.name.IndexOf("hair") == 0){
				hair_list.Add(children);
			}
		}
	}
	
	public bool nex_m_f;
	public GameObject gokou;
	score_total score_t;
	private List<Transform> hair_list = new List<Transform>();
	ui_col ui_col;
	// Update is called once per frame
	void Update () {
		if (nex_m_f){
			
			anim.SetBool("fw",true);
			gokou.SetActive(false);
		}
		

		
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		if (currentBaseState.nameHash == Animator.StringToHash("Base Layer.m_fw")){
			anim.SetBool("fw",false);
		}
		
	}
	
	void UIhyouji (){
		ui_lvup = Instantiate(ui_lvup) as GameObject;
	}
	
	void LateUpdate () {
		
	}
	
	public void nx_mdl(){
		ui_col.lvup=false;
		ui_col.mot_f = 0;
		score_t.charahenkou = true;
		Destroy(gameObject);
	}
}
