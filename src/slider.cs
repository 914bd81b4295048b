/*
 * Each frame, fills its UISlider with progress toward the next level, using the score_total pair
 * for the current chara_lv: the remaining points nlvN and the level's total onlvN.
 */
using UnityEngine;

public class slider : MonoBehaviour {
	
	 score_total score_t;
	
    UISlider sliderCtrl;
    // Use this for initialization
    void Start () {
		
		score_t = GameObject.Find("score").GetComponent<score_total>();
        sliderCtrl = transform.GetComponent<UISlider>();
    }
	
    // Update is called once per frame
    void Update () {
		
		if (score_t.chara_lv == 0) {
			
			// The value is 1 minus the remaining share. When nlvN equals onlvN the bar reads 0,
			// and when nlvN reaches 0 it reads 1.
			sliderCtrl.value = (1 - (score_t.nlv0 / score_t.onlv0));
			
			return;
		}
		
		// A negative chara_lv matches no branch and leaves the bar where it was.
		if (score_t.chara_lv == 1) {
			
			sliderCtrl.value = (1 - (score_t.nlv1 / score_t.onlv1));
			
			return;
		}
		
		if (score_t.chara_lv == 2) {
			
			sliderCtrl.value = (1 - (score_t.nlv2 / score_t.onlv2));
			
			return;
		}
		
		if (score_t.chara_lv == 3) {
			
			sliderCtrl.value = (1 - (score_t.nlv3 / score_t.onlv3));
			
			return;
		}
		
		if (score_t.chara_lv == 4) {
			
			sliderCtrl.value = (1 - (score_t.nlv4 / score_t.onlv4));
			
			return;
		}
		
		if (score_t.chara_lv == 5) {
			
			sliderCtrl.value = (1 - (score_t.nlv5 / score_t.onlv5));
			
			return;
		}
		
		if (score_t.chara_lv == 6) {
			
			sliderCtrl.value = (1 - (score_t.nlv6 / score_t.onlv6));
			
			return;
		}
		
		if (score_t.chara_lv == 7) {
			
			sliderCtrl.value = (1 - (score_t.nlv7 / score_t.onlv7));
			
			return;
		}
		
		if (score_t.chara_lv == 8) {
			
			sliderCtrl.value = (1 - (score_t.nlv8 / score_t.onlv8));
			
			return;
		}
		
		if (score_t.chara_lv >= 9) {
			
			// From level 9 on the bar stays full.
			sliderCtrl.value = 1;
			
			return;
		}
	
    }
}
