/*
 * Loads saved item flags and the st_1_x values from PlayerPrefs into the shared score_total
 * object, then sets which of two objects is shown for stage levels 2 to 7. For each level, st_lvN
 * of 0 shows the _r object and hides _unr, 1 does the opposite, and any other value leaves both as
 * they are in the scene.
 */
using UnityEngine;

public class ochi_stage_rock : MonoBehaviour {
	public GameObject lv2_unr;
	public GameObject lv2_r;
	
	public GameObject lv3_unr;
	public GameObject lv3_r;
	
	public GameObject lv4_unr;
	public GameObject lv4_r;
	
	public GameObject lv5_unr;
	public GameObject lv5_r;
	
	public GameObject lv6_unr;
	public GameObject lv6_r;
	
	public GameObject lv7_unr;
	public GameObject lv7_r;
	
	private score_total score_t;
	// Use this for initialization
	void Start () {
		score_t =GameObject.Find ("score").GetComponent<score_total>();
		
		// GetInt returns 0 for a key that was never saved, so a first run starts with every flag
		// at 0.
		score_t.item_f1 = PlayerPrefs.GetInt("item_f1");
		
		score_t.item_f2 = PlayerPrefs.GetInt("item_f2");
		
		score_t.item_f3 = PlayerPrefs.GetInt("item_f3");
		
		score_t.item_f4 = PlayerPrefs.GetInt("item_f4");
		
		score_t.item_f5 = PlayerPrefs.GetInt("item_f5");
		
		score_t.item_f6 = PlayerPrefs.GetInt("item_f6");
		
		score_t.item_f7 = PlayerPrefs.GetInt("item_f7");
		
		score_t.item_f8 = PlayerPrefs.GetInt("item_f8");
		
		score_t.st_1_1 =PlayerPrefs. GetInt("st_1_1");
		
		score_t.st_1_2 =PlayerPrefs. GetInt("st_1_2");
		score_t.st_1_3 =PlayerPrefs. GetInt("st_1_3");
		
		// The st_lvN values are not loaded in this Start; they are whatever score_total holds when
		// it runs.
		if(score_t.st_lv2  ==0){
			s_r_act(lv2_unr,lv2_r);
		}else if(score_t.st_lv2  ==1){
			s_act(lv2_unr,lv2_r);
		}
		
		if(score_t.st_lv3  ==0){
			s_r_act(lv3_unr,lv3_r);
		}else if(score_t.st_lv3  ==1){
			s_act(lv3_unr,lv3_r);
		}
		if(score_t.st_lv4  ==0){
			s_r_act(lv4_unr,lv4_r);
		}else if(score_t.st_lv4  ==1){
			s_act(lv4_unr,lv4_r);
		}
		
		if(score_t.st_lv5  ==0){
			s_r_act(lv5_unr,lv5_r);
		}else if(score_t.st_lv5  ==1){
			s_act(lv5_unr,lv5_r);
		}
		
		if(score_t.st_lv6  ==0){
			s_r_act(lv6_unr,lv6_r);
		}else if(score_t.st_lv6  ==1){
			s_act(lv6_unr,lv6_r);
		}
		if(score_t.st_lv7  ==0){
			s_r_act(lv7_unr,lv7_r);
		}else if(score_t.st_lv7  ==1){
			s_act(lv7_unr,lv7_r);
		}
	
		
	}
	void s_act(GameObject unr, GameObject ro){
		unr.SetActive (true);
		ro.SetActive (false);
	}
	void s_r_act(GameObject unr, GameObject ro){
		unr.SetActive (false);
		ro.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
