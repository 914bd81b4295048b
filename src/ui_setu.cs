/*
 * Closes the costume detail panel. A click spawns bt_sound once and calls outobj. outobj asks the
 * display to restore the hair and the model to end its motion, and starts the "lvup_e" closing
 * animation. 0.5 s later it clears zukan_m.page_f and deactivates the panel. outobj2 does the same
 * without the hair restore.
 */
using UnityEngine;

public class ui_setu : MonoBehaviour
{
		public GameObject ozukan_m;
		private zukan_m zukan_m;
		public bool end_f;
	//目呼び出し用
	public ochi_zukan_mot ochi_zukan_mot;
		protected Animator anim;
		private score_total score_t;

		private ochi_zukan_hyouji ochi_zukan_hyouji;
		private bool ones_meirei;
		/// <summary>
		/// Blocks repeat clicks during the 0.5 s close; dest clears it.
		/// </summary>
		private bool b_rock;
		public GameObject bt_sound;
		private GameObject bt_sound_i;
		void Start ()
		{

		score_t = GameObject.Find("score").GetComponent<score_total>();	
			anim = GetComponent<Animator> ();
			zukan_m = ozukan_m.GetComponent<zukan_m>();


		ochi_zukan_hyouji = GameObject.Find("Main Camera").GetComponent<ochi_zukan_hyouji>();

		}
	
	
		void Update ()
		{
				// Same level-to-model mapping as ui_sayuri, where other levels keep the inspector's
				// model too; both must agree so the pose that was started is the one stopped.
				if(!ones_meirei){ones_meirei=true;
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
			if(b_rock==false){
			print ("toji");
			bt_sound_i = Instantiate (bt_sound)as GameObject;				
			b_rock = true;
				outobj ();
		}
	}
	/// <summary>
	/// Clearing page_f here lets the ui_sayuri buttons respond again.
	/// </summary>
	void dest(){b_rock = false;
			zukan_m.page_f = false;						
			gameObject.SetActive (false);}

	//目呼び出し用
	public void outobj (){ochi_zukan_hyouji.hair_henkou_modori = true;
		// Uses the model chosen in Update, so for chara_lv 0 to 9 one Update must have run before
		// outobj.
		ochi_zukan_mot.mot_off = true;			
			anim.SetBool ("lvup_e", true);
			Invoke ("dest", 0.5f);
}
//目呼び出し用(ステージ)
	public void outobj2 (){
		
		ochi_zukan_mot.mot_off = true;			
			anim.SetBool ("lvup_e", true);
			Invoke ("dest", 0.5f);
}	
	
		
}
