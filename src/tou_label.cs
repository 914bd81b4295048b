/*
 * Shows score_total.tou_k in this label and watches it against a per-stage limit. Once the count
 * reaches MAX_tou_kazu, stage 100 loads the ochi_ending scene and other stages switch to slow
 * motion through the character's follow camera.
 */
using UnityEngine;

public class tou_label : MonoBehaviour
{
	private UILabel label;
	private chara_hyouji chara_hyouji;
	private ochi_follow ochi_follow;
	public UILabel label_max;
	public int MAX_tou_kazu;
	private bool slo_f;
	private bool cahara_f;
	private score_total score_t;
	private ochi_stage_m ochi_stage_m;
	void Start () {
		label = transform.GetComponent<UILabel>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
		ochi_stage_m = GameObject.Find("stage_m").GetComponent<ochi_stage_m>();
		
		// The stage table applies only when label_max is assigned; otherwise, and for stages not
		// listed, MAX_tou_kazu keeps its Inspector value.
		if(label_max == null){
				
		}else{
			if(ochi_stage_m.stage_m == 11){
				MAX_tou_kazu = 3;
			}else if(ochi_stage_m.stage_m == 12){
				MAX_tou_kazu = 40;
			}else if(ochi_stage_m.stage_m == 14
			|| ochi_stage_m.stage_m == 25
			|| ochi_stage_m.stage_m == 36
			|| ochi_stage_m.stage_m == 47
			|| ochi_stage_m.stage_m == 58
			|| ochi_stage_m.stage_m == 68){
				MAX_tou_kazu = 1;
			}else if(ochi_stage_m.stage_m == 24){
				MAX_tou_kazu = 60;
			}else if(ochi_stage_m.stage_m == 34){
				MAX_tou_kazu = 70;
			}else if(ochi_stage_m.stage_m == 44){
				MAX_tou_kazu = 31;
			}else if(ochi_stage_m.stage_m == 54){
				MAX_tou_kazu = 38;
			}else if(ochi_stage_m.stage_m == 57
			|| ochi_stage_m.stage_m == 67
			|| ochi_stage_m.stage_m == 76){
				MAX_tou_kazu = 2;
			}else if(ochi_stage_m.stage_m == 64){
				MAX_tou_kazu = 30;
			}else if(ochi_stage_m.stage_m == 21
			|| ochi_stage_m.stage_m == 22
			|| ochi_stage_m.stage_m == 31
			|| ochi_stage_m.stage_m == 32
			|| ochi_stage_m.stage_m == 33){
				MAX_tou_kazu = 1000;
			}else if(ochi_stage_m.stage_m == 77){
				MAX_tou_kazu = 4;
			}else if(ochi_stage_m.stage_m == 78){
				MAX_tou_kazu = 6;
			}else if(ochi_stage_m.stage_m == 100){
				MAX_tou_kazu = 1;
			}
			
			label_max.text = MAX_tou_kazu.ToString();
		}
		
		// Resets the shared counter at scene start.
		score_t.tou_k = 0;
	}

	void Update () {
		label.text = score_t.tou_k.ToString();
		// Looks up the follow camera once, on the first Update rather than in Start.
		if(!cahara_f){
			cahara_f =true;
			chara_hyouji = GameObject.Find("cam_top").GetComponent<chara_hyouji>();
			ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow>();
		}
		
		// slo_f makes this fire only once per scene.
		if(score_t.tou_k >= MAX_tou_kazu && !slo_f){
			if(ochi_stage_m.stage_m == 100) {
				slo_f = true;
				FadeManager.Instance.LoadLevel ("ochi_ending", 0.3f);
			}else{
				slo_f = true;
				slo();
			}
				
		}
	}
	void slo(){
		// A timeScale of 0.1 runs the game at a tenth of normal speed; this class never restores
		// it.
		Time.timeScale = 0.1f;
		ochi_follow.slo_cam_on();
	}
}
