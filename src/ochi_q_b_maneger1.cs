/*
 * Shows the saved results of one quest's stages. It copies PlayerPrefs integers into the shared
 * score_total component and turns scene objects on or off to match them. Start picks the key set
 * by quest_no and stores each value in score_total. It then passes the first stage's value to
 * hyouji_0 and each later stage's value to hyouji. Those two turn a value of 0 to 4 into which
 * object of a pair is active (through s_act) and which of four markers is active (through hoshi).
 * All the work happens once in Start, and nothing is refreshed afterwards.
 */
using UnityEngine;

public class ochi_q_b_maneger1 : MonoBehaviour {

	private score_total score_t;
	public bool setu_f;
	/// <summary>
	/// The qNr and qNu objects form one pair for each stage from 2 to 8. hyouji leaves qNr active
	/// for a stored value of 0 and qNu active for values 1 to 4.
	/// </summary>
	public GameObject q2r;
	public GameObject q2u;
	public GameObject q3r;
	public GameObject q3u;
	public GameObject q4r;
	public GameObject q4u;
	public GameObject q5r;
	public GameObject q5u;
	public GameObject q6r;
	public GameObject q6u;
	public GameObject q7r;
	public GameObject q7u;
	public GameObject q8r;
	public GameObject q8u;
	/// <summary>
	/// These are the first stage's four markers. hyouji_0 handles them, and the first stage has no
	/// r/u pair to swap.
	/// </summary>
	public GameObject sh0;
	public GameObject sh1;
	public GameObject sh2;
	public GameObject sh3;
	/// <summary>
	/// Each stage N from 2 to 8 has four markers, qNh0 to qNh3. For a value from 1 to 4, hyouji
	/// leaves exactly one of them active.
	/// </summary>
	public GameObject q2h0;
	public GameObject q2h1;
	public GameObject q2h2;
	public GameObject q2h3;
	public GameObject q3h0;
	public GameObject q3h1;
	public GameObject q3h2;
	public GameObject q3h3;
	public GameObject q4h0;
	public GameObject q4h1;
	public GameObject q4h2;
	public GameObject q4h3;
	public GameObject q5h0;
	public GameObject q5h1;
	public GameObject q5h2;
	public GameObject q5h3;
	public GameObject q6h0;
	public GameObject q6h1;
	public GameObject q6h2;
	public GameObject q6h3;
	public GameObject q7h0;
	public GameObject q7h1;
	public GameObject q7h2;
	public GameObject q7h3;
	public GameObject q8h0;
	public GameObject q8h1;
	public GameObject q8h2;
	public GameObject q8h3;
	/// <summary>
	/// This selects the key set "st_{quest}_{stage}". Quests 1 to 7 read 4, 5, 6, 7, 8, 8 and 8
	/// stages in that order.
	/// </summary>
	public int quest_no;

	// Use this for initialization
	void Start () {
		// GameObject.Find returns null when no object is named "score". The GetComponent call
		// would then throw a NullReferenceException before anything is shown.
		score_t =  GameObject.Find ("score").GetComponent<score_total>();
		if (quest_no == 1) {
			// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an unsaved stage
			// takes the value-0 path. Other components that read score_total see the loaded
			// values.
			score_t.st_1_1 = PlayerPrefs.GetInt("st_1_1");
			score_t.st_1_2 = PlayerPrefs.GetInt("st_1_2");
			score_t.st_1_3 = PlayerPrefs.GetInt("st_1_3");
			score_t.st_1_4 = PlayerPrefs.GetInt("st_1_4");
			// For example, a saved st_1_1 of 3 calls hoshi(sh2, sh0, sh1, sh3). This leaves sh2
			// visible and the other three hidden.
			hyouji_0 (score_t.st_1_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_1_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_1_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_1_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
		} else if (quest_no == 2) {
			// In every branch, stage k of the quest is routed to the qk objects. Quest 2's fifth
			// stage therefore uses the q5 group.
			score_t.st_2_1 = PlayerPrefs.GetInt("st_2_1");
			score_t.st_2_2 = PlayerPrefs.GetInt("st_2_2");
			score_t.st_2_3 = PlayerPrefs.GetInt("st_2_3");
			score_t.st_2_4 = PlayerPrefs.GetInt("st_2_4");
			score_t.st_2_5 = PlayerPrefs.GetInt("st_2_5");
			hyouji_0 (score_t.st_2_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_2_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_2_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_2_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
			hyouji (score_t.st_2_5, q5r, q5u,q5h0,q5h1,q5h2,q5h3);
		} else if (quest_no == 3) {
			score_t.st_3_1 = PlayerPrefs.GetInt("st_3_1");
			score_t.st_3_2 = PlayerPrefs.GetInt("st_3_2");
			score_t.st_3_3 = PlayerPrefs.GetInt("st_3_3");
			score_t.st_3_4 = PlayerPrefs.GetInt("st_3_4");
			score_t.st_3_5 = PlayerPrefs.GetInt("st_3_5");
			score_t.st_3_6 = PlayerPrefs.GetInt("st_3_6");
			hyouji_0 (score_t.st_3_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_3_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_3_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_3_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
			hyouji (score_t.st_3_5, q5r, q5u,q5h0,q5h1,q5h2,q5h3);
			hyouji (score_t.st_3_6, q6r, q6u,q6h0,q6h1,q6h2,q6h3);
		}  else if (quest_no == 4) {
			score_t.st_4_1 = PlayerPrefs.GetInt("st_4_1");
			score_t.st_4_2 = PlayerPrefs.GetInt("st_4_2");
			score_t.st_4_3 = PlayerPrefs.GetInt("st_4_3");
			score_t.st_4_4 = PlayerPrefs.GetInt("st_4_4");
			score_t.st_4_5 = PlayerPrefs.GetInt("st_4_5");
			score_t.st_4_6 = PlayerPrefs.GetInt("st_4_6");
			score_t.st_4_7 = PlayerPrefs.GetInt("st_4_7");
			hyouji_0 (score_t.st_4_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_4_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_4_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_4_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
			hyouji (score_t.st_4_5, q5r, q5u,q5h0,q5h1,q5h2,q5h3);
			hyouji (score_t.st_4_6, q6r, q6u,q6h0,q6h1,q6h2,q6h3);
			hyouji (score_t.st_4_7, q7r, q7u,q7h0,q7h1,q7h2,q7h3);
		}  else if (quest_no == 5) {
			// Quests 5 to 7 use all eight groups. A quest_no outside 1 to 7 reads no keys and
			// leaves every object in the state the scene gave it.
			score_t.st_5_1 = PlayerPrefs.GetInt("st_5_1");
			score_t.st_5_2 = PlayerPrefs.GetInt("st_5_2");
			score_t.st_5_3 = PlayerPrefs.GetInt("st_5_3");
			score_t.st_5_4 = PlayerPrefs.GetInt("st_5_4");
			score_t.st_5_5 = PlayerPrefs.GetInt("st_5_5");
			score_t.st_5_6 = PlayerPrefs.GetInt("st_5_6");
			score_t.st_5_7 = PlayerPrefs.GetInt("st_5_7");
			score_t.st_5_8 = PlayerPrefs.GetInt("st_5_8");
			hyouji_0 (score_t.st_5_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_5_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_5_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_5_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
			hyouji (score_t.st_5_5, q5r, q5u,q5h0,q5h1,q5h2,q5h3);
			hyouji (score_t.st_5_6, q6r, q6u,q6h0,q6h1,q6h2,q6h3);
			hyouji (score_t.st_5_7, q7r, q7u,q7h0,q7h1,q7h2,q7h3);
			hyouji (score_t.st_5_8, q8r, q8u,q8h0,q8h1,q8h2,q8h3);
		}  else if (quest_no == 6) {
			score_t.st_6_1 = PlayerPrefs.GetInt("st_6_1");
			score_t.st_6_2 = PlayerPrefs.GetInt("st_6_2");
			score_t.st_6_3 = PlayerPrefs.GetInt("st_6_3");
			score_t.st_6_4 = PlayerPrefs.GetInt("st_6_4");
			score_t.st_6_5 = PlayerPrefs.GetInt("st_6_5");
			score_t.st_6_6 = PlayerPrefs.GetInt("st_6_6");
			score_t.st_6_7 = PlayerPrefs.GetInt("st_6_7");
			score_t.st_6_8 = PlayerPrefs.GetInt("st_6_8");
			hyouji_0 (score_t.st_6_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_6_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_6_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_6_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
			hyouji (score_t.st_6_5, q5r, q5u,q5h0,q5h1,q5h2,q5h3);
			hyouji (score_t.st_6_6, q6r, q6u,q6h0,q6h1,q6h2,q6h3);
			hyouji (score_t.st_6_7, q7r, q7u,q7h0,q7h1,q7h2,q7h3);
			hyouji (score_t.st_6_8, q8r, q8u,q8h0,q8h1,q8h2,q8h3);
		}  else if (quest_no == 7) {
			score_t.st_7_1 = PlayerPrefs.GetInt("st_7_1");
			score_t.st_7_2 = PlayerPrefs.GetInt("st_7_2");
			score_t.st_7_3 = PlayerPrefs.GetInt("st_7_3");
			score_t.st_7_4 = PlayerPrefs.GetInt("st_7_4");
			score_t.st_7_5 = PlayerPrefs.GetInt("st_7_5");
			score_t.st_7_6 = PlayerPrefs.GetInt("st_7_6");
			score_t.st_7_7 = PlayerPrefs.GetInt("st_7_7");
			score_t.st_7_8 = PlayerPrefs.GetInt("st_7_8");
			hyouji_0 (score_t.st_7_1, sh0, sh1,sh2,sh3);
			hyouji (score_t.st_7_2, q2r, q2u,q2h0,q2h1,q2h2,q2h3);
			hyouji (score_t.st_7_3, q3r, q3u,q3h0,q3h1,q3h2,q3h3);
			hyouji (score_t.st_7_4, q4r, q4u,q4h0,q4h1,q4h2,q4h3);
			hyouji (score_t.st_7_5, q5r, q5u,q5h0,q5h1,q5h2,q5h3);
			hyouji (score_t.st_7_6, q6r, q6u,q6h0,q6h1,q6h2,q6h3);
			hyouji (score_t.st_7_7, q7r, q7u,q7h0,q7h1,q7h2,q7h3);
			hyouji (score_t.st_7_8, q8r, q8u,q8h0,q8h1,q8h2,q8h3);
		}
	}

	/// <summary>
	/// The values 0 and 1 both show h0, 2 shows h1, 3 shows h2 and 4 shows h3. Any other value
	/// leaves all four markers unchanged.
	/// </summary>
	void hyouji_0(int st_no, GameObject h0, GameObject h1, GameObject h2, GameObject h3) {
		if (st_no == 0) {
			hoshi (h0,h1,h2,h3);
		} else if (st_no == 1) {
			hoshi (h0,h1,h2,h3);
		} else if (st_no == 2) {
			hoshi (h1,h0,h2,h3);
		} else if (st_no == 3) {
			hoshi (h2,h0,h1,h3);
		} else if (st_no == 4) {
			hoshi (h3,h0,h1,h2);
		}
	}

	/// <summary>
	/// A value of 0 activates rmr, hides rmu and leaves the markers untouched. A value from 1 to 4
	/// activates rmu, hides rmr and shows marker h(value−1). For example, 2 calls hoshi(h1, h0, h2,
	/// h3). Values above 4 or below 0 change nothing.
	/// </summary>
	void hyouji(int st_no, GameObject rmr, GameObject rmu, GameObject h0, GameObject h1, GameObject h2, GameObject h3) {
		if (st_no == 0) {
			s_act (rmr,rmu);
		} else if (st_no == 1) {
			s_act (rmu,rmr);
			hoshi (h0,h1,h2,h3);
		} else if (st_no == 2) {
			s_act (rmu,rmr);
			hoshi (h1,h0,h2,h3);
		} else if (st_no == 3) {
			s_act (rmu,rmr);
			hoshi (h2,h0,h1,h3);
		} else if (st_no == 4) {
			s_act (rmu,rmr);
			hoshi (h3,h0,h1,h2);
		}
	}

	/// <summary>
	/// Argument order alone decides which object of the pair ends up visible.
	/// </summary>
	void s_act(GameObject unr, GameObject ro) {
		unr.SetActive (true);
		ro.SetActive (false);
	}

	/// <summary>
	/// Callers move the chosen marker into the first slot and pass the other three after it. Only
	/// that first argument stays active.
	/// </summary>
	void hoshi(GameObject aa, GameObject bb, GameObject cc, GameObject dd) {
		aa.SetActive (true);
		bb.SetActive (false);
		cc.SetActive (false);
		dd.SetActive (false);
	}

}
