/*
 * Shows a level-dependent element once. On the first Update it reads chara_lv and activates one of
 * three: yo00 with a number on tu00, yo01 with a number on ne00, or yo02.
 */
using UnityEngine;

public class yomei : MonoBehaviour
{
		public GameObject yo00;
		public GameObject yo01;
		public GameObject yo02;
		public GameObject tu00;
		public GameObject ne00;
		private UILabel tlabel;
		private UILabel nlabel;
		private score_total score_t;
		/// <summary>
		/// Set on the first Update so the switch runs once; later level changes are not reflected.
		/// </summary>
		private bool c_frag;
		void Start ()
		{
			score_t = GameObject.Find("score").GetComponent<score_total>();
			tlabel = tu00.GetComponent<UILabel> ();
			nlabel = ne00.GetComponent<UILabel> ();
		}


		void Update ()
		{
		if(!c_frag){c_frag=true;
			switch(score_t.chara_lv){

			// Levels 0 to 9 show 100 down to 10 in steps of 10, e.g. level 3 gives 70.
			case 0:
                    yo00.SetActive(true);
                    tlabel.text = "100";
			break;
			case 1:
			yo00.SetActive(true);
			tlabel.text = "90";		
			break;
			case 2:
			yo00.SetActive(true);
			tlabel.text = "80";					
			break;
			case 3:
			yo00.SetActive(true);
			tlabel.text = "70";					
			break;
			case 4:
			yo00.SetActive(true);
			tlabel.text = "60";					
			break;
			case 5:
			yo00.SetActive(true);
			tlabel.text = "50";					
			break;
			case 6:
			yo00.SetActive(true);
			tlabel.text = "40";					
			break;
			case 7:
			yo00.SetActive(true);
			tlabel.text = "30";					
			break;
			case 8:
			yo00.SetActive(true);
			tlabel.text = "20";					
			break;
			case 9:
			yo00.SetActive(true);
			tlabel.text = "10";					
			break;
			// From level 10 the step drops to 1, giving 9, 8, 7 and 6 for levels 10 to 13.
			case 10:
			yo00.SetActive(true);
			tlabel.text = "9";					
			break;
			case 11:
			yo00.SetActive(true);
			tlabel.text = "8";					
			break;
			case 12:
			yo00.SetActive(true);
			tlabel.text = "7";					
			break;
			case 13:
			yo00.SetActive(true);
			tlabel.text = "6";					
			break;
			case 14:
			yo01.SetActive(true);
			nlabel.text = "45";					
			break;
			// Levels above 15 or below 0 match no case, and nothing is activated.
			case 15:
			yo02.SetActive(true);
			break;
		}
	}
}
}
