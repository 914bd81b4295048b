/*
 * Shows the count score_total.sp_tou_k against a maximum MAX_tou_kazu, which the razer_tou_Label
 * object sets to 35 or 40 on stages 23, 45 and 66. Start resets the shared count to zero. On a
 * stage of type 5, once the count reaches the maximum it is clamped to that value, the label stays
 * at the maximum, time slows to a tenth and the character's slow camera turns on.
 */
using UnityEngine;

public class sp_tou_label : MonoBehaviour {

	public UILabel label_max;
	private UILabel label;
	public  int MAX_tou_kazu;
	private chara_hyouji chara_hyouji;
	private ochi_follow ochi_follow;
	private bool slo_f;
	private bool cahara_f;
	score_total score_t;
	ochi_stage_m ochi_stage_m;

	// Use this for initialization
	void Start () {
		ochi_stage_m = GameObject.Find("stage_m").GetComponent<ochi_stage_m>();
		if (ochi_stage_m.stage_m == 23 && this.transform.name == "razer_tou_Label"){
			MAX_tou_kazu = 35;
		}
		if (ochi_stage_m.stage_m == 45 && this.transform.name == "razer_tou_Label"){
			MAX_tou_kazu = 35;
		}
		if (ochi_stage_m.stage_m == 66 && this.transform.name == "razer_tou_Label"){
			MAX_tou_kazu = 40;
		}
		label = this.transform.GetComponent<UILabel>();
		score_t  = GameObject.Find("score").GetComponent<score_total>();
		if (label_max != null) {
			label_max.text =  MAX_tou_kazu.ToString();
		}
		score_t.sp_tou_k = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(!slo_f){
			label.text = score_t.sp_tou_k.ToString();
		}
		else
			label.text = MAX_tou_kazu.ToString();

		if (!cahara_f){
		cahara_f = true;
				chara_hyouji = GameObject.Find("cam_top").GetComponent<chara_hyouji>();
		ochi_follow=chara_hyouji.chara_m.GetComponent<ochi_follow>();
		}

		// slo_f makes the slowdown happen only once. It relies on the ochi_follow found on the
		// first Update above.
		if(score_t.sp_tou_k >= MAX_tou_kazu && !slo_f && ochi_stage_m.stage_type ==5){
			score_t.sp_tou_k = MAX_tou_kazu;
			slo_f = true;
			slo();
		}

	}

	void slo (){
		
		Time.timeScale = 0.1f;
		ochi_follow.slo_cam_on();		
	}
}
