/*
 * Runs one character button, named ochi0 to ochi10, on the costume page. Start shows the unlocked
 * look when chara_lv is at least the button's number. The first Update picks the displayed model's
 * ochi_zukan_mot by level. A click while zukan_m.page_f is clear calls keisan for the button's
 * number if unlocked. keisan locks the page, sets pose and hair to that number, opens setu, plays
 * the sound and starts the motion.
 */
using UnityEngine;

public class ui_sayuri : MonoBehaviour
{
		public GameObject ozukan_m;
		private zukan_m zukan_m;
		private score_total score_t;

	//========================封印されている振袖姿用=======================================
		public GameObject setu;
		public GameObject h0;
		public GameObject sh;
		public GameObject unrock;
		public GameObject rock;
		public GameObject unrock2;
		public GameObject rock2;

		//ここからサウンド関係
		public AudioClip audioClip;//サウンド
		private AudioSource audioSource;

		//目呼び出し用

		public ochi_zukan_mot ochi_zukan_mot;		
		private ochi_zukan_hyouji ochi_zukan_hyouji;
		private bool ones_meirei;
		
	/// <summary>
	/// Button numbers tried on click; each is compared with the object's name, so at most one
	/// matches.
	/// </summary>
	int[] charas ={
		0,1,2,3,4,5,6,7,8,9,10
	};

		void Start ()
		{
			score_t = GameObject.Find("score").GetComponent<score_total>();
			
		zukan_m = ozukan_m.GetComponent<zukan_m>();

		audioSource = gameObject.GetComponent<AudioSource>();//サウンド
		
		ochi_zukan_hyouji = GameObject.Find("Main Camera").GetComponent<ochi_zukan_hyouji>();

//レベルアップ画面ステージ呼び出し		
			if(score_t.chara_lv >=0&&transform.name=="ochi0"
				|| score_t.chara_lv >=1&&transform.name=="ochi1"
				||score_t.chara_lv >=2&&transform.name=="ochi2"
				||score_t.chara_lv >=3&&transform.name=="ochi3"
				||score_t.chara_lv >=4&&transform.name=="ochi4"
				||score_t.chara_lv >=5&&transform.name=="ochi5"
				||score_t.chara_lv >=6&&transform.name=="ochi6"
				||score_t.chara_lv >=7&&transform.name=="ochi7"
				||score_t.chara_lv >=8&&transform.name=="ochi8"
				||score_t.chara_lv >=10&&transform.name=="ochi10"
				||(score_t.chara_lv >=9&&transform.name=="ochi9"))
				{sh.SetActive (false);			
				// Example: chara_lv 5 unlocks ochi0 to ochi5 here; ochi6 and up keep sh and unrock
				// showing.
				unrock.SetActive (false);
				h0.SetActive (true);
				rock.SetActive (true);}  
		}


	
		void Update ()
		{
			//目呼び出し用
				if(!ones_meirei){ones_meirei=true;
				// The model clone for the level must exist by the first Update. Levels map in
				// pairs: 0–1 to model 0, 2–3 to 1, 4–5 to 2, 6–7 to 3, then 8 to 4 and 9 to 5.
				// Level 10 and above keep the inspector's reference.
				if(score_t.chara_lv ==0||score_t.chara_lv ==1){ochi_zukan_mot = GameObject.Find("ochi_zukan_0(Clone)").GetComponent <ochi_zukan_mot>() ;}
				else if(score_t.chara_lv ==2||score_t.chara_lv ==3){ochi_zukan_mot = GameObject.Find("ochi_zukan_1(Clone)").GetComponent <ochi_zukan_mot>() ;}
				else if(score_t.chara_lv ==4||score_t.chara_lv ==5){ochi_zukan_mot = GameObject.Find("ochi_zukan_2(Clone)").GetComponent <ochi_zukan_mot>() ;}
				else if(score_t.chara_lv ==6||score_t.chara_lv ==7){ochi_zukan_mot = GameObject.Find("ochi_zukan_3(Clone)").GetComponent <ochi_zukan_mot>() ;}
				else if(score_t.chara_lv ==8){ochi_zukan_mot = GameObject.Find("ochi_zukan_4(Clone)").GetComponent <ochi_zukan_mot>() ;}
				else if(score_t.chara_lv ==9){ochi_zukan_mot = GameObject.Find("ochi_zukan_5(Clone)").GetComponent <ochi_zukan_mot>() ;}
				}
		}
	
		void OnClick ()
		{
			//コスチューム表示のばあい
				if (zukan_m.page_f == false) {
				
		

		foreach(int i in charas){

					if(score_t.chara_lv >=i&&transform.name=="ochi"+i){keisan (i);}
						else{}
		}
			
		}
	}



		
		//目呼び出し用
		private void keisan (int lv)
	{		
		// Setting page_f blocks further button clicks until ui_setu.dest clears it.
		zukan_m.page_f = true;
		ochi_zukan_hyouji.hair_henkou = true;		
		// The button's number drives both the model's pose and the hair shown by the camera
		// display.
		ochi_zukan_mot.mot_pose = lv;
		ochi_zukan_hyouji.hair_no = lv;		
		setu.SetActive (true);

		audioSource.clip = audioClip;//ボタンのサウンド
		audioSource.PlayOneShot(audioClip);		
		
		ochi_zukan_mot.mot_on = true;
	}			
	
			
}
