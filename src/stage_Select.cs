/*
 * Drives one stage button, identified by its object name stage01 to stage06. Start shows the
 * unlocked look once the character level reaches the stage's threshold: stage02 at 1, stage03 at
 * 4, stage04 at 7, stage05 at 10, stage06 at 13. A click is ignored while zukan_m2.stage_f is set.
 * Otherwise it sets the flag and does one of three things: it shows sentakutyu when this is the
 * stored selected stage, opens setu when the stage is unlocked, or clears the flag again for a
 * locked stage.
 */
using UnityEngine;

public class stage_Select : MonoBehaviour
{
		private score_total score_t;
		public GameObject sentakutyu;

		public GameObject setu;
		public GameObject h0;
		public GameObject sh;
		public GameObject unrock;
		public GameObject ozukan_m;
		private zukan_m2 zukan_m2;
			
		public AudioClip audioClip;//サウンド
		private AudioSource audioSource;
		// Use this for initialization
		void Start ()
		{
			// Example: chara_lv 5 on an object named stage03 passes the check below (5 >= 4),
			// while stage04 needs 7 and stays locked.
			score_t = GameObject.Find("score").GetComponent<score_total>();
		//レベルアップ画面ステージ呼び出し		
				if(score_t.chara_lv >=1&&transform.name=="stage02"
				||score_t.chara_lv >=4&&transform.name=="stage03"
				||score_t.chara_lv >=7&&transform.name=="stage04"
				||score_t.chara_lv >=10&&transform.name=="stage05"
				||(score_t.chara_lv >=13&&transform.name=="stage06"))
				{sh.SetActive (false);			
				unrock.SetActive (false);
				h0.SetActive (true);}			

			audioSource = gameObject.GetComponent<AudioSource>();//サウンド
			// OnClick reads zukan_m2 and score_t, so clicks rely on Start having run.
			zukan_m2 = ozukan_m.GetComponent<zukan_m2>();
		}

		void OnClick ()
		{
		//次のステージ表示
		//すべてのステージ表示
		
		if (zukan_m2.stage_f== false) {
					// stage_f works as a shared lock so only one stage panel opens at a time;
					// ui_setu2 clears it when its panel closes.
					zukan_m2.stage_f = true;
			
					// SerectStage 0 to 5 pairs with stage01 to stage06, and the selected stage is
					// checked before the unlock test.
					if(score_t.SerectStage ==0&&transform.name=="stage01"){
							audioSource.clip = audioClip;//ボタンのサウンド
							audioSource.PlayOneShot(audioClip);		
							sentakutyu.SetActive(true);			
					}else if(score_t.SerectStage ==1&&transform.name=="stage02"){
							audioSource.clip = audioClip;//ボタンのサウンド
							audioSource.PlayOneShot(audioClip);		
							sentakutyu.SetActive(true);			
					}else if(score_t.SerectStage ==2&&transform.name=="stage03"){
							audioSource.clip = audioClip;//ボタンのサウンド
							audioSource.PlayOneShot(audioClip);		
							sentakutyu.SetActive(true);			
					}else if(score_t.SerectStage ==3&&transform.name=="stage04"){
							audioSource.clip = audioClip;//ボタンのサウンド
							audioSource.PlayOneShot(audioClip);		
							sentakutyu.SetActive(true);			
					}else if(score_t.SerectStage ==4&&transform.name=="stage05"){
							audioSource.clip = audioClip;//ボタンのサウンド
							audioSource.PlayOneShot(audioClip);		
							sentakutyu.SetActive(true);			
					}else if(score_t.SerectStage ==5&&transform.name=="stage06"){
							audioSource.clip = audioClip;//ボタンのサウンド
							audioSource.PlayOneShot(audioClip);		
							sentakutyu.SetActive(true);			
					}else  if(score_t.chara_lv >=0&&transform.name=="stage01"
				       ||score_t.chara_lv >=1&&transform.name=="stage02"
				       ||score_t.chara_lv >=4&&transform.name=="stage03"
				       ||score_t.chara_lv >=7&&transform.name=="stage04"
				       ||score_t.chara_lv >=10&&transform.name=="stage05"
				       ||(score_t.chara_lv >=13&&transform.name=="stage06"))
      				 	{
							// Uses the same thresholds as Start, plus stage01, which is open at
							// any level of 0 or more.
							audioSource.clip = audioClip;//ボタンのサウンド
					        audioSource.PlayOneShot(audioClip);	
					//setuを出現させる
						setu.SetActive(true);			
					}else{zukan_m2.stage_f = false;}
				}
		}
}
