/*
 * Turns holding this button into a score drain. OnPress toggles the hold and takes a snapshot of
 * the score and of the current level's remaining-points counter. While the hold lasts and lvup is
 * false, Update subtracts 1000 points per second from that snapshot and saves the score and the
 * counter through score_kei and keisan. When the counter reaches zero, keisan sets lvup and raises
 * chara_lv and the selected hair, and lvup stops the drain until another component clears it.
 * mot_f is 1 while points remain, 2 on a level-up, and 0 when the score is empty or a press ends
 * the hold.
 */
using UnityEngine;
using System;


public class ui_col : MonoBehaviour{
	score_total score_t;
	
	private bool push_f;
	/// <summary>
	/// The drain rate, in points per second of holding.
	/// </summary>
	private float r_time = 1000;
	
	private float cas_fl;
	
	public DateTime startTime;	 
	
	public double second;
	
	private float cas_in_sc;
	
	private int cas_in_sc2;
	
	/// <summary>
	/// old_score and old_nlv are snapshots taken in OnPress. Every drain is measured from them, not
	/// from the previous frame.
	/// </summary>
	private int old_score;

	
	private int old_nlv;
	
	public int mot_f;
	
	public bool lvup;

	/// <summary>
	/// 0 while points remain, 1 on the first frame the score is empty, and 2 once that frame has
	/// been handled. After that, keisan returns the counter it was given, unchanged.
	/// </summary>
	private int onsezero;

	private int kei;
	
	public AudioClip audioClip;
	private AudioSource audioSource;
	
	public GameObject aud;
	bool press;
	// Use this for initialization
	void Start () {
		lvup = false;
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		audioSource = gameObject.GetComponent<AudioSource>();
		
		audioSource.clip = audioClip;
	}
	
	// Update is called once per frame
	void Update () {
		// Elapsed time uses the wall clock, not frame time. For example, holding for 0.25 s gives
		// cas_in_sc2 = 250 and a score of old_score - 250.
		if (push_f  && lvup == false ){
			 second = (DateTime.Now - startTime).TotalSeconds;
			
      		cas_fl = (float)second;

			cas_in_sc = cas_fl * r_time * 1;
			
			cas_in_sc2 =  (int)cas_in_sc;
			
			score_t.score_point = old_score - cas_in_sc2;
			
			
			
			
			// Once the drain passes the held points, the score is clamped at 0 and the counter
			// becomes old_nlv - old_score. For example, needing 700 with 500 held leaves 200.
			if (score_t.score_point == 0 || score_t.score_point < 0) {
				score_t.score_point = 0;
				if (score_t.chara_lv == 0) {
					
					score_t.nlv0 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 1) {
					
					score_t.nlv1 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 2) {
					
					score_t.nlv2 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 3) {
					
					score_t.nlv3 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 4) {
					
					score_t.nlv4 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 5) {
					
					score_t.nlv5 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 6) {
					
					score_t.nlv6 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 7) {
					
					score_t.nlv7 = old_nlv - old_score;
					
				}else if (score_t.chara_lv == 8) {
					
					score_t.nlv8 = old_nlv - old_score;
					
				}

			audioSource.GetComponent<AudioSource>().Stop();
			}
			
			
			PlayerPrefs.SetInt("score_point" , score_t.score_point);
			
			// Only levels 0 to 8 have counters; at level 9 only mot_f is updated.
			if (score_t.chara_lv == 0) {
					
					score_t.nlv0 = score_kei(score_t.nlv0 , "nlv0");
					
					return;
			}
			
			if (score_t.chara_lv == 1) {
				
				score_t.nlv1 = score_kei(score_t.nlv1 , "nlv1");
				
				return;
			}
			
			if (score_t.chara_lv == 2) {
				
				score_t.nlv2 = score_kei(score_t.nlv2 , "nlv2");
				
				return;
			}
			
			if (score_t.chara_lv == 3) {
				
				score_t.nlv3 = score_kei(score_t.nlv3 , "nlv3");
				
				return;
			}
			
			if (score_t.chara_lv == 4) {
				
				score_t.nlv4 = score_kei(score_t.nlv4 , "nlv4");
				
				return;
			}
			
			if (score_t.chara_lv == 5) {
				
				score_t.nlv5 = score_kei(score_t.nlv5 , "nlv5");
				
				return;
			}
			
			if (score_t.chara_lv == 6) {
				
				score_t.nlv6 = score_kei(score_t.nlv6 , "nlv6");
				
				return;
			}
			
			if (score_t.chara_lv == 7) {
				
				score_t.nlv7 = score_kei(score_t.nlv7 , "nlv7");
				
				return;
			}
			
			if (score_t.chara_lv == 8) {
				
				score_t.nlv8 = score_kei(score_t.nlv8 , "nlv8");
				
				return;
			}
			
			if (score_t.chara_lv == 9) {
				
				if (score_t.score_point == 0) {
					
					mot_f = 0;
					
				}else{
					
					mot_f = 1;
				}
				
				return;
			}
			
			return;
			
		}else{
			// On any frame without a hold, or with lvup set, the press toggle is reset and the
			// sound stops.
			press = false;
			push_f = false;
			
			
			audioSource.GetComponent<AudioSource>().Stop();
		}
		
	}
	
	int score_kei(int scnlv , string scnlvn){
			
			kei = keisan(scnlv);
			
			
			
			PlayerPrefs.SetInt(scnlvn, kei);
			
			return kei;
		
		
	}
	
	void k_nlv(int onlv){
		
	}
	
	/// <summary>
	/// Works as a toggle: the first call starts a hold and takes the snapshots, and the next call
	/// ends it. The sound only plays if points are held.
	/// </summary>
	void OnPress() {
		if(lvup == false){
			if (press == false){
					
				startTime =  DateTime.Now;	 
						
				old_score = score_t.score_point;
				
				if (score_t.score_point > 0 ){
					
					audioSource.Play();
				}
				
					if (score_t.chara_lv == 0) {
						
						old_nlv = score_t.nlv0;
						
					}else if (score_t.chara_lv == 1) {
						
						old_nlv = score_t.nlv1;
						
					}else if (score_t.chara_lv == 2) {
						
						old_nlv = score_t.nlv2;
						
					}else if (score_t.chara_lv == 3) {
						
						old_nlv = score_t.nlv3;
						
					}else if (score_t.chara_lv == 4) {
						
						old_nlv = score_t.nlv4;
						
					}else if (score_t.chara_lv == 5) {
						
						old_nlv = score_t.nlv5;
						
					}else if (score_t.chara_lv == 6) {
						
						old_nlv = score_t.nlv6;
						
					}else if (score_t.chara_lv == 7) {
						
						old_nlv = score_t.nlv7;
						
					}else if (score_t.chara_lv == 8) {
						
						old_nlv = score_t.nlv8;
						
					}


				press = true;
				push_f = true;
			}else{
				press = false;
				push_f = false;
				
				mot_f = 0;
			}
		}
	}

	

	public int keisan(int onlv) {
		if (score_t.score_point == 0){

				mot_f = 0;
			if (onsezero == 0){
				onsezero = 1;
			
			}

		}else{
			mot_f = 1;
			onsezero = 0;
		}


		if (onsezero == 0 || onsezero == 1) {
			
			if (onsezero == 1) {
				onsezero = 2;
			}
			
			// The drain counts only up to the points held at press time.
			onlv = old_nlv - Math.Min(cas_in_sc2, old_score);
			
			
			
			// When the counter reaches zero, the score left over is old_score - old_nlv, and the
			// level rises by one. For example, needing 300 with 500 held and a drain of 400 gives
			// a counter of -100, a score of 200 and a level-up.
			if (onlv <= 0) {

				score_t.score_point = old_score - old_nlv;
				
				
				PlayerPrefs.SetInt("score_point", score_t.score_point);
				
				
				
				lvup = true;
				score_t.lv_f = true;
				
				
				
				score_t.Serecthair = score_t.chara_lv + 1;
				
				
				
				PlayerPrefs.SetInt("Serecthair", score_t.Serecthair);
				
				
				
				score_t.rock_b = true;
				
				
				
				mot_f = 2;

				if (score_t.chara_lv <= 9) {
				
					score_t.chara_lv = score_t.chara_lv + 1;
					
					lv_u(score_t.chara_lv);		
				}
				
				
				
				PlayerPrefs.SetInt("chara_lv", score_t.chara_lv);

			}

		}
		return onlv;
	}
	
	void lv_u(int lv) {
		score_t.Serecthair = lv;
		score_t.lv_rock = false;
		PlayerPrefs.SetInt("Serecthair", lv);
	}
	
	
}
