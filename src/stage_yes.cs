/*
 * Confirm button inside a setu01 to setu06 panel. It maps the parent's name to stage index 0 to 5
 * and stores it in score_total and in PlayerPrefs under "SerectStage". It then refreshes the
 * marker through zukan_m2.selstage and closes the parent panel.
 */
using UnityEngine;

public class stage_yes : MonoBehaviour
{
		public GameObject ozukan_m;
		private score_total score_t;
		private zukan_m2 zukan_m2;
		private ui_setu2 ui_setu2;
		void Start ()
		{
			score_t = GameObject.Find("score").GetComponent<score_total>();
			zukan_m2 = ozukan_m.GetComponent<zukan_m2>();
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
		void OnClick ()
		{
					GameObject obj = transform.parent.gameObject;
					ui_setu2 = obj.GetComponent<ui_setu2> ();
			// The parent must carry ui_setu2 for the call below. Any other parent name leaves
			// SerectStage as it was, but that value is still saved and the panel still closes.
			if(obj.name =="setu01"){score_t.SerectStage = 0;}
			else if(obj.name =="setu02"){score_t.SerectStage = 1;}
			else if(obj.name =="setu03"){score_t.SerectStage = 2;}
			else if(obj.name =="setu04"){score_t.SerectStage = 3;}
			else if(obj.name =="setu05"){score_t.SerectStage = 4;}
			else if(obj.name =="setu06"){score_t.SerectStage = 5;}
			PlayerPrefs.SetInt("SerectStage", score_t.SerectStage);
			zukan_m2.selstage();
			ui_setu2.outobj ();
		}
}
