/*
 * Runs a roulette item on the animator. kaiten_i4 finds the tagged "ochi_main" object, picks one
 * of eight outcomes and starts the spin at speed 1. After one second, FixedUpdate slows the spin
 * by that outcome's step on each physics tick. When the speed reaches zero, the prize score is
 * handed to that object's DragRigidbody and the item is released, and rotzero restores the
 * animator a second later. Start writes the eight prize values into the labels under text_all.
 */
using UnityEngine;
using System.Collections.Generic;

public class item4 : MonoBehaviour {
	private Animator anim;
	private bool kaiten_s_f;
	private bool stop_f;
	/// <summary>
	/// Per-tick speed decrements, one per outcome; a smaller step makes the spin last longer.
	/// </summary>
	private float ran1 = 0.003f;
	private float ran2 = 0.0029f;
	private float ran3 = 0.0039f;
	private float ran4 = 0.00369f;
	private float ran5 = 0.00355f;
	private float ran6 = 0.00343f;
	private float ran7 = 0.0033f;
	private float ran8 = 0.0031f;
	private float speed_s;
	private List<Transform> txt_list = new List<Transform>();
	/// <summary>
	/// Prize values, indexed by ran_sentaku - 1: 1, 10, 50, 100, 150, 200, 250 and 1000.
	/// </summary>
	private int[] tokuten = new int[8];
	private float ran;
	private int ran_sentaku;
	private int score_hit;
	private DragRigidbody DragRigidbody;
	private takara_master takara_master;
	private GameObject i4pos;
	public GameObject text_all;
	private TextMesh label;
	private int i;
	private score_total score_t;
  public GameObject item_s4;
	private GameObject item_s4_i;
  public GameObject item_s4_2;
	private GameObject item_s4_2i;
  // Use this for initialization
  void Start () {
    //アニメーションを担当するコンポーネントを取得
    anim = GetComponent<Animator>();
		takara_master = GameObject.Find("takara").GetComponent<takara_master>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		tokuten[0] = 1;
		tokuten[1] = 10;
		tokuten[2] = 50;
		tokuten[3] = 100;
		tokuten[4] = 150;
		tokuten[5] = 200;
		tokuten[6] = 250;
		tokuten[7] = 1000;
		// Children of text_all receive tokuten values in child order, so at most eight children
		// fit the array.
		foreach (Transform child_n in text_all.transform){
    	loop_bone(child_n);
		}
  }
  private void loop_bone(Transform child_n) {
    txt_list.Add(child_n);
		label = child_n.GetComponent<TextMesh>();
		// i persists across calls, so the first child gets tokuten[0], the second gets tokuten[1],
		// and so on.
		label.text = tokuten[i].ToString();
		i = i + 1;
  }
  // Update is called once per frame
  void Update () {
  }
	void FixedUpdate (){
		if(stop_f){
			// For example, outcome 1 subtracts 0.003 each tick, so a speed of 1 drops to zero or
			// below after 334 ticks.
			anim.speed = anim.speed - ran;
			// This is called on every tick while the spin decelerates, not only at the end.
			DragRigidbody.score_item4h();
			// Stops once the speed reaches zero or below; the float steps never land exactly on 0.
			if(anim.speed <= 0){
				// Marks the fourth takara_master entry as 2 once the spin ends.
				takara_master.charas[3] = 2;
				stop_f = false;
				//スコア座標修正
				DragRigidbody.item4_posfix = 0;
				DragRigidbody.score_scal = new Vector3(0.4f,0.3f,0.4f);
				//スコア色番号変更
				DragRigidbody.score_color = 1;
				item_s4_i = (GameObject)Instantiate (item_s4);
				this.DragRigidbody.i_score(score_hit, score_hit.ToString(), DragRigidbody.score_scal, DragRigidbody.score_color);
				DragRigidbody.c_mochi = 6;
				DragRigidbody.de_fuk();
				DragRigidbody.release_syori ();
				// Animator speed stays at zero for one second before rotzero resets it to 1 and
				// sets fw.
				Invoke ("rotzero",1f);
			}
		}
	}
	void rotzero(){
		anim.speed = 1f;
		score_t.obj_mot_end = false;
		DragRigidbody.mot_item_modoshi();
		anim.SetBool ("fw",true);
	}
	private void ochi_s(){
		// Each match overwrites the references, so the last tagged object returned wins.
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag("ochi_main")){
			DragRigidbody = find_obj.GetComponent<DragRigidbody>();
			i4pos = find_obj;
		}
	}
  public void kaiten_i4(){
		ochi_s();
		// Random.Range with ints excludes the max, so Range(1, 9) gives ran_sentaku 1..8.
		ran_sentaku = Random.Range (1, 9);
		if(ran_sentaku == 1){
			score_hit = tokuten[0];
			ran = ran1;
		}else if(ran_sentaku == 2){
			score_hit = tokuten[1];
			ran = ran2;
		}else if(ran_sentaku == 3){
			score_hit = tokuten[2];
			ran = ran3;
		}else if(ran_sentaku == 4){
			score_hit = tokuten[3];
			ran = ran4;
		}else if(ran_sentaku == 5){
			score_hit = tokuten[4];
			ran = ran5;
		}else if(ran_sentaku == 6){
			score_hit = tokuten[5];
			ran = ran6;
		}else if(ran_sentaku == 7){
			score_hit = tokuten[6];
			ran = ran7;
		}else if(ran_sentaku == 8){
			score_hit = tokuten[7];
			ran = ran8;
		}

			// Speed is set to 1 on each start, and stop_f turns on only one second later, so the
			// first second spins at full speed.
			anim.SetBool ("kaiten_st",true);
			anim.speed = 1f;
			item_s4_2i = (GameObject)Instantiate (item_s4_2);
			Invoke ("stop_flo",1f);
	}
	private void stop_flo(){
		stop_f = true;
	}
  private void  saisyo (){
		anim.SetBool ("kaiten_st",false);
  }
	void LateUpdate (){
	}
  private void re_fw (){
		anim.SetBool ("fw",false);
  }
}
