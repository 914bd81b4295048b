/*
 * Shows the room character model that matches the level stored in score_total and replaces it when
 * a level-up is flagged. Start spawns the first model, and Update reacts to the public chara_lvup
 * and fw_mot flags that other code sets. It rebuilds the model, then sets motion flags on it that
 * timed Invoke calls clear again. ochi_room_mot always refers to the motion component of the most
 * recently spawned model.
 */
using UnityEngine;

public class chara_hyouji_room : MonoBehaviour {
	
	 score_total score_t;
	
	 ochi_room_mot ochi_room_mot;
	
	public GameObject nobita;
	
	public GameObject ch000;
	
	public GameObject ch001;
	
	public GameObject ch002;
	
	public GameObject ch003;
	
	public GameObject ch004;
	
	public GameObject ch005;
	
	
	public GameObject chara_m;
	
	

	public GameObject lvuptxt;
	UILabel tlabel;
	
	public  GameObject crear;
	
	public  GameObject crear_i;
	
	public  GameObject nxlv_0;
	
	public  GameObject crear2;

	public bool chara_lvup;
		
	private Vector3 old_trans;
	
	private Vector3 new_trans;
	
	public bool fw_mot;

	// Use this for initialization
	void Start () {
		
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		// tlabel has to be cached before chara_body_sentaku runs, because that method writes the
		// level text into it.
		tlabel = lvuptxt.GetComponent<UILabel>();
		
		chara_body_sentaku();
		
		old_trans = new Vector3(0f ,0.55f , -4.89f);
		new_trans = new Vector3(0f , 0.1f , -11f);
	}
	
	void lv_up_keisan(GameObject mod , int hr_lv) {
			
		chara_m = (GameObject)Instantiate(mod);
		score_t.Serecthair = hr_lv;
			
			
		PlayerPrefs.SetInt("chara_lv", score_t.chara_lv);
    }
	
	
	
	// Update is called once per frame
	void Update () {
		if (chara_lvup){
			chara_lvup = false;
			
			// The old model is destroyed before the new one is built, so only one model stays in
			// the scene. chara_body_sentaku also rebinds ochi_room_mot, so the flags below go to
			// the new model.
			Destroy(chara_m);
			chara_body_sentaku();
			chara_m.transform.position = new_trans;
			
			ochi_room_mot.mot_r = true;
			
			ochi_room_mot.pose_mot = true;
			
			// mot_r stays true for 1.5 seconds until ochi_r clears it; mot_off is cleared by
			// ochi_off after 0.7 seconds.
			Invoke ("ochi_r", 1.5f);
		}
		
		if (fw_mot){
			fw_mot = false;
			ochi_room_mot.mot_off = true;
			
			Invoke ("ochi_off", 0.7f);
		}
	
	}
	
	void chara_body_sentaku() {
		
		// Levels are stored from 0, so level 0 is shown as "LV.1".
		tlabel.text = "LV." + (score_t.chara_lv + 1);
		
		// Levels 0-1, 2-3, 4-5 and 6-7 each share a prefab, and levels 8 and 9 get one each. For
		// any other level nothing is spawned, and chara_m and ochi_room_mot keep their old values.
		if (score_t.chara_lv == 0 || score_t.chara_lv == 1){
			
			chara_m = (GameObject)Instantiate(ch000);
			
			ochi_hatuken(chara_m);
			
			return;
			
		}else if (score_t.chara_lv == 2 || score_t.chara_lv == 3){
			
			chara_m = (GameObject)Instantiate(ch001);
			
			ochi_hatuken(chara_m);
			
			return;	
			
		}else if (score_t.chara_lv == 4 || score_t.chara_lv == 5){
			
			chara_m = (GameObject)Instantiate(ch002);
			
			ochi_hatuken(chara_m);
			
			return;	
		}else if (score_t.chara_lv == 6 || score_t.chara_lv == 7){
			
			chara_m = (GameObject)Instantiate(ch003);
			
			ochi_hatuken(chara_m);
			
			return;	
		}else if (score_t.chara_lv == 8){
			
			chara_m = (GameObject)Instantiate(ch004);

			ochi_hatuken(chara_m);
			
			return;	
		}else if (score_t.chara_lv == 9){
			
			chara_m = (GameObject)Instantiate(ch005);
			
			ochi_hatuken(chara_m);
			
			return;	
		}
	}

	void ochi_hatuken(GameObject chara_r) {
		
			ochi_room_mot = chara_r.GetComponent<ochi_room_mot>();
	}
	
	
	void  ochi_r()
	{
		ochi_room_mot.mot_r = false;
	}
	void  ochi_off()
	{
		ochi_room_mot.mot_off = false;
	}
}
