/*
 * On stage types 3 and 8 only, shows ochi_wakame_m.tennsu in this label and copies it into
 * score_total.wakame_kazu whenever it changes.
 */
using UnityEngine;

public class wakame_label : MonoBehaviour {

	private UILabel label;
	private ochi_wakame_m ochi_wakame_m;
	private int old_kosu;
	private score_total score_t;
	private ochi_stage_m ochi_stage_m;

	// Use this for initialization
	void Start () {
		ochi_stage_m = GameObject.Find("stage_m").GetComponent<ochi_stage_m>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		if(ochi_stage_m.stage_type == 3 || ochi_stage_m.stage_type == 8){
			ochi_wakame_m = GameObject.Find("wakame_tati").GetComponent<ochi_wakame_m>();
			
			label = transform.GetComponent<UILabel>();
			label.text = ochi_wakame_m.tennsu.ToString();
			// Starting from 0 means a nonzero tennsu is copied into the score on the first Update;
			// a zero one is not written until it changes.
			old_kosu = 0;
		}
	}
	
	
	// Update is called once per frame
	void Update () {
		
		if(ochi_stage_m.stage_type == 3 || ochi_stage_m.stage_type == 8){
			if(old_kosu != ochi_wakame_m.tennsu){
				label.text = ochi_wakame_m.tennsu.ToString();
				score_t.wakame_kazu = ochi_wakame_m.tennsu;
				old_kosu = ochi_wakame_m.tennsu;
			}
		}
	}
}
