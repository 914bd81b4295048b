/*
 * Spawns the player character model that matches score_total.chara_lv and gathers its hair bones.
 * Each pair of levels shares one prefab: 0–1, 2–3, 4–5 and 6–7, while levels 8 and 9 each have
 * their own. Start finds the "score" object and spawns the model. Off the main stage it reaches
 * the model's ochi_follow, and it also starts it unless this is a boss stage. Update then polls
 * flags that score_total sets. charahenkou swaps the model, rebuilds hair_list and saves chara_lv
 * to PlayerPrefs. The hair flags switch entries of hair_list by the Serecthair index. Each flag is
 * cleared after it is handled, so it acts once.
 */
using UnityEngine;
using System.Collections.Generic;

public class chara_hyouji : MonoBehaviour
{
	private score_total score_t;
	private ochi_follow ochi_follow;
	
	public GameObject ch000;
	public GameObject ch001;
	public GameObject ch002;
	public GameObject ch003;
	public GameObject ch004;
	public GameObject ch005;

	private int i;

	public GameObject chara_m;

	public GameObject tu00;
	public GameObject ne00;

	private UILabel tlabel;
	private UILabel nlabel;

	private bool c_frag;

	public GameObject tuto1; 

	public bool boss_stage;
	public bool main_stage;

	/// <summary>
	/// Hair bones in depth-first order, with deeper matches added before their ancestors;
	/// Serecthair indexes straight into this list.
	/// </summary>
	List <Transform> hair_list = new List<Transform>(); 
	private bool hair_on_f;

	// Use this for initialization
	void Start ()
	{

		score_t = GameObject.Find ("score").GetComponent<score_total> ();


		if (c_frag == false) {
			c_frag = true;
			// A chara_lv outside 0–9 matches no branch, so chara_m keeps its inspector value.
			if (score_t.chara_lv == 0 || score_t.chara_lv == 1) {
				chara_m = Instantiate (ch000);
			} else if (score_t.chara_lv == 2 || score_t.chara_lv == 3) {
				chara_m = Instantiate (ch001);
			} else if (score_t.chara_lv == 4 || score_t.chara_lv == 5) {
				chara_m = Instantiate (ch002);
			} else if (score_t.chara_lv == 6 || score_t.chara_lv == 7) {
				chara_m = Instantiate (ch003);
			} else if (score_t.chara_lv == 8) {
				chara_m = Instantiate (ch004);
			} else if (score_t.chara_lv == 9) {
				chara_m = Instantiate (ch005);
			}

			if (!main_stage) {
				ochi_follow = chara_m.GetComponent<ochi_follow> ();

				if (!boss_stage) {
					ochi_follow.start_camera_on ();
					ochi_follow.start_all ();
				}
			}
		}


		// Only descendants of the model's direct children are scanned, so a direct child named
		// "hair…" is never added.
		foreach (Transform child in chara_m.transform) {

			loop_bone (child);
		}




	}


	void loop_bone (Transform child_n)
	{

		foreach (Transform child_name in child_n) {

			loop_bone (child_name);

			// Matches names that start with "hair", such as "hair02" but not "backhair". The
			// recursive call comes first, so a matching grandchild lands in the list before its
			// matching parent.
			if (child_name.name.IndexOf ("hair") == 0) {
				hair_list.Add (child_name);

			} 
		}





	}



	// Update is called once per frame
	void Update ()
	{


		// The list is cleared before the model is destroyed so that no indexes point at the old
		// bones. In this swap, ch000 is chosen only for level 1.
		if (score_t.charahenkou) {

			hair_list.Clear ();

			Destroy (chara_m);
			score_t.charahenkou = false;

			if (score_t.chara_lv == 1) {
				chara_m = Instantiate (ch000);


				foreach (Transform child in chara_m.transform) {

					loop_bone (child);
				}


				// Saves the new level so that it persists across sessions.
				PlayerPrefs.SetInt ("chara_lv", score_t.chara_lv);
			} else if (score_t.chara_lv == 2 || score_t.chara_lv == 3) {
				chara_m = Instantiate (ch001);


				foreach (Transform child in chara_m.transform) {

					loop_bone (child);
				}

				PlayerPrefs.SetInt ("chara_lv", score_t.chara_lv);
			} else if (score_t.chara_lv == 4 || score_t.chara_lv == 5) {
				chara_m = Instantiate (ch002);


				foreach (Transform child in chara_m.transform) {

					loop_bone (child);
				}

				PlayerPrefs.SetInt ("chara_lv", score_t.chara_lv);
			} else if (score_t.chara_lv == 6 || score_t.chara_lv == 7) {
				chara_m = Instantiate (ch003);


				foreach (Transform child in chara_m.transform) {

					loop_bone (child);
				}

				PlayerPrefs.SetInt ("chara_lv", score_t.chara_lv);
			} else if (score_t.chara_lv == 8) {
				chara_m = Instantiate (ch004);


				foreach (Transform child in chara_m.transform) {

					loop_bone (child);
				}

				PlayerPrefs.SetInt ("chara_lv", score_t.chara_lv);
			} else if (score_t.chara_lv == 9) {
				chara_m = Instantiate (ch005);


				foreach (Transform child in chara_m.transform) {

					loop_bone (child);
				}

				PlayerPrefs.SetInt ("chara_lv", score_t.chara_lv);
			}
		} 


		// Stepping up with Serecthair 3 shows entry 3 and hides entry 2, so Serecthair must be at
		// least 1 and below hair_list.Count.
		if (score_t.hairhenkou_up) {
			score_t.hairhenkou_up = false;
			hair_on ();
		}

		if (score_t.hairhenkou_down) {
			score_t.hairhenkou_down = false;
			// Stepped down: shows Serecthair and hides the one above it.
			hair_list [score_t.Serecthair].gameObject.SetActive (true);
			// Needs Serecthair + 1 to be below hair_list.Count, or the indexer throws.
			hair_list [score_t.Serecthair + 1].gameObject.SetActive (false);
		}



	}

	public void tutuf1(){

	}

	void hair_on(){

		hair_list [score_t.Serecthair].gameObject.SetActive (true);
		hair_list [score_t.Serecthair - 1].gameObject.SetActive (false);

	}



}
