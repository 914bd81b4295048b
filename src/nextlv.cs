/*
 * Each frame, writes into its UILabel the points still needed for the next level, taken from the
 * score_total nlv field for the current chara_lv, and shows "MAX" at level 9.
 */
using UnityEngine;

public class nextlv : MonoBehaviour {

	 score_total score_t;
	UILabel label;
	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		// The UILabel has to be on this same object.
		label = transform.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only levels 0 to 9 are handled; for any other level the label keeps its last text.
		if (score_t.chara_lv == 0) {
			
			label.text = score_t.nlv0.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 1) {
			
			label.text = score_t.nlv1.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 2) {
			
			label.text = score_t.nlv2.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 3) {
			
			label.text = score_t.nlv3.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 4) {
			
			label.text = score_t.nlv4.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 5) {
			
			label.text = score_t.nlv5.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 6) {
			
			label.text = score_t.nlv6.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 7) {
			
			label.text = score_t.nlv7.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 8) {
			
			label.text = score_t.nlv8.ToString();
			
			return;
		}
		
		if (score_t.chara_lv == 9) {
			
			label.text = "MAX";
			
			return;
		}


		
	}
}
