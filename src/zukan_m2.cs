/*
 * Shows which stage is selected and holds the stage_f lock shared by the stage screen.
 * stage_Select sets stage_f on a click, and ui_setu2 clears it when its panel closes. selstage
 * turns on the sentaku marker matching score_total.SerectStage and turns the other five off. It
 * runs in Start and again from stage_yes after a new choice.
 */
using UnityEngine;

public class zukan_m2 : MonoBehaviour
{
		private score_total score_t;
		public GameObject sentaku1;
		public GameObject sentaku2;
		public GameObject sentaku3;
		public GameObject sentaku4;
		public GameObject sentaku5;
		public GameObject sentaku6;
		public bool stage_f;

		// Use this for initialization
		void Start ()
		{
			score_t = GameObject.Find("score").GetComponent<score_total>();
		// Run here so the stored selection shows as soon as the screen loads.
		selstage();
		}

		// Update is called once per frame
		void Update ()
		{
	
		}
		#region 選択肢表示呼び出し
		public void selstage(){
			// Example: SerectStage 2 shows sentaku3 only; values outside 0 to 5 leave all six
			// markers as they were.
			if(score_t.SerectStage ==0){
				sentaku1.SetActive (true);
				sentaku2.SetActive (false);
				sentaku3.SetActive (false);
				sentaku4.SetActive (false);
				sentaku5.SetActive (false);
				sentaku6.SetActive (false);			
			}else if(score_t.SerectStage ==1){
				sentaku1.SetActive (false);
				sentaku2.SetActive (true);
				sentaku3.SetActive (false);
				sentaku4.SetActive (false);
				sentaku5.SetActive (false);
				sentaku6.SetActive (false);			
			}else if(score_t.SerectStage ==2){
				sentaku1.SetActive (false);
				sentaku2.SetActive (false);
				sentaku3.SetActive (true);
				sentaku4.SetActive (false);
				sentaku5.SetActive (false);
				sentaku6.SetActive (false);			
			}else if(score_t.SerectStage ==3){
				sentaku1.SetActive (false);
				sentaku2.SetActive (false);
				sentaku3.SetActive (false);
				sentaku4.SetActive (true);
				sentaku5.SetActive (false);
				sentaku6.SetActive (false);			
			}else if(score_t.SerectStage ==4){
				sentaku1.SetActive (false);
				sentaku2.SetActive (false);
				sentaku3.SetActive (false);
				sentaku4.SetActive (false);
				sentaku5.SetActive (true);
				sentaku6.SetActive (false);			
			}else if(score_t.SerectStage ==5){
				sentaku1.SetActive (false);
				sentaku2.SetActive (false);
				sentaku3.SetActive (false);
				sentaku4.SetActive (false);
				sentaku5.SetActive (false);
				sentaku6.SetActive (true);			
			}
		}
		#endregion
}
