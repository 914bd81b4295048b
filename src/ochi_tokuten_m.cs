/*
 * Sets up a character photo screen: it spawns one character prefab chosen by score_total.chara_lv,
 * switches the BoxColliders of six pege objects through rock_b, and prepares and takes a
 * screenshot in shot. rock_b works as a command value: 1 disables the colliders once and Update
 * parks it at 2, while 3 enables them again and resets it to 0. ochi_tokuten_ok and
 * ochi_tokuten_ok2 set 3 when they finish.
 */
using UnityEngine;
using System;

public class ochi_tokuten_m : MonoBehaviour {
	
		public GameObject ch000;
		public GameObject ch001;
		public GameObject ch002;
		public GameObject ch003;
		public GameObject ch004;
		public GameObject ch005;
		public GameObject chara_m;
		
		public GameObject c_pose0;
		public GameObject c_pose1;
		public GameObject c_pose2;
		public GameObject c_pose3;
		public GameObject c_pose4;
		public GameObject c_pose5;
		public GameObject c_pose6;
		public GameObject c_pose7;
		public GameObject c_pose8;
		public GameObject c_pose9;
		public GameObject c_pose10;
		
		private score_total score_t;

		public int pose_type;
		
		public GameObject oya;
		public GameObject ui1;
		public GameObject ui2;
		
			private ochi_toku_chara ochi_toku_chara;
		public CaptureAndShareImage2 CaptureAndShareImage2;
		public int rock_b;
		
		public GameObject pege1;
		public GameObject pege2;
		public GameObject pege3;
		public GameObject pege4;
		public GameObject pege5;
		public GameObject pege6;
		
		public GameObject title;
		public GameObject title2;
		
		public GameObject bg0;
		public GameObject bg1;
		public GameObject bg2;
		public GameObject bg3;
		public GameObject bg4;
		public GameObject bg5;
		
		int bg_ran;
		
	// Use this for initialization
	void Start () {
			score_t =GameObject.Find ("score").GetComponent<score_total>();
			this.CaptureAndShareImage2 = this.GetComponent<CaptureAndShareImage2>();
			
					// Levels map in pairs: 0–1 to ch000, 2–3 to ch001, 4–5 to ch002 and 6–7 to
					// ch003, then 8 to ch004 and 9 to ch005. Any other value spawns nothing and
					// leaves chara_m unchanged.
					if(score_t.chara_lv==0||score_t.chara_lv==1){
					chara_m= Instantiate(ch000) as GameObject;
					ochi_hatuken(chara_m);
					}else if(score_t.chara_lv==2||score_t.chara_lv==3){
					chara_m= Instantiate(ch001) as GameObject;
					ochi_hatuken(chara_m);
					}else if(score_t.chara_lv==4||score_t.chara_lv==5){
					chara_m= Instantiate(ch002) as GameObject;
					ochi_hatuken(chara_m);
					}else if(score_t.chara_lv==6||score_t.chara_lv==7){
					chara_m= Instantiate(ch003) as GameObject;
					ochi_hatuken(chara_m);
					}else if(score_t.chara_lv==8){
					chara_m= Instantiate(ch004) as GameObject;
					ochi_hatuken(chara_m);
					}else if(score_t.chara_lv==9){
					chara_m= Instantiate(ch005) as GameObject;
					ochi_hatuken(chara_m);
					}
	}
		void ochi_hatuken(GameObject chara_r){
		this.ochi_toku_chara=chara_r.GetComponent<ochi_toku_chara>();

		}
	// Update is called once per frame
	void Update () {
			// Each command is consumed in the frame it is seen, so the six GetComponent calls run
			// once per change rather than every frame.
			if(rock_b ==1){
				
				rock_b=2;
				
				pege1.GetComponent<BoxCollider>().enabled = false;
				pege2.GetComponent<BoxCollider>().enabled = false;
				pege3.GetComponent<BoxCollider>().enabled = false;
				pege4.GetComponent<BoxCollider>().enabled = false;
				pege5.GetComponent<BoxCollider>().enabled = false;
				pege6.GetComponent<BoxCollider>().enabled = false;
				
			}else if(rock_b ==3){
				rock_b=0;
				
				pege1.GetComponent<BoxCollider>().enabled = true;
				pege2.GetComponent<BoxCollider>().enabled = true;
				pege3.GetComponent<BoxCollider>().enabled = true;
				pege4.GetComponent<BoxCollider>().enabled = true;
				pege5.GetComponent<BoxCollider>().enabled = true;
				pege6.GetComponent<BoxCollider>().enabled = true;
			
			}
			
	
	}
	public void shot(){
		
				// Compares the name of the SystemLanguage value with "Japanese": title is shown on
				// Japanese systems, title2 on all others.
				if("Japanese"!= Application.systemLanguage.ToString()){
					title2.SetActive(true);
				}else{
					title.SetActive(true);
				}
				
				// Integer Range(0,100) yields 0 to 99, so bg1 to bg5 each get a 20 % chance; a
				// roll of 47 falls in 40–59 and shows bg3.
				bg_ran = UnityEngine.Random.Range (0,100);
				
				if(bg_ran>=0&&bg_ran< 20){
					bg1.SetActive(true);			
				}else if(bg_ran>=20&&bg_ran<40){
					bg2.SetActive(true);
				}else if(bg_ran>=40&&bg_ran<60){
					bg3.SetActive(true);
				}else if(bg_ran>=60&&bg_ran<80){
					bg4.SetActive(true);
				}else if(bg_ran>=80&&bg_ran<100){
					bg5.SetActive(true);
				}
				
				// These are hidden before Shoot is called. Nothing in this class shows them again,
				// or hides the chosen title and background, afterwards.
				bg0.SetActive(false);
				oya.SetActive(false);
				ui1.SetActive(false);
				ui2.SetActive(false);
		
				CaptureAndShareImage2.Shoot() ;
	}
}
