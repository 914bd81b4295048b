/*
 * Spawns the character model for the title screen, with one prefab for each chara_lv from 0 to 15.
 * Start finds the "score" object's score_total and instantiates the prefab whose number equals
 * chara_lv. Any other level creates nothing. The c_frag flag makes the spawn happen only the first
 * time Start reaches it.
 */
using UnityEngine;

public class chara_hyouji_title : MonoBehaviour {
	private score_total score_t;



	public GameObject ch000;
	public GameObject ch001;
	public GameObject ch002;
	public GameObject ch003;
	public GameObject ch004;
	public GameObject ch005;
	public GameObject ch006;
	public GameObject ch007;
	public GameObject ch008;
	public GameObject ch009;
	public GameObject ch010;
	public GameObject ch011;
	public GameObject ch012;
	public GameObject ch013;
	public GameObject ch014;
	public GameObject ch015;
	public GameObject chara_m;

	private bool c_frag;

	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();

		if (c_frag == false) {
			c_frag = true;

			// Unlike the in-game scene, which pairs levels on six prefabs, each level here has its
			// own prefab, so chara_lv 7 gives ch007.
			switch (score_t.chara_lv) {
			case 0:
				chara_m = Instantiate(ch000);
				break;
			case	1:
				chara_m = Instantiate(ch001);
				break;
			case	2:
				chara_m = Instantiate(ch002);
				break;
			case	3:
				chara_m = Instantiate(ch003);
				break;
			case	4:
				chara_m = Instantiate(ch004);
				break;
			case	5:
				chara_m = Instantiate(ch005);
				break;
			case	6:
				chara_m = Instantiate(ch006);
				break;
			case	7:
				chara_m = Instantiate(ch007);
				break;
			case	8:
				chara_m = Instantiate(ch008);
				break;
			case	9:
				chara_m = Instantiate(ch009);
				break;
			case	10:
				chara_m = Instantiate(ch010);
				break;
			case	11:
				chara_m = Instantiate(ch011);
				break;
			case	12:
				chara_m = Instantiate(ch012);
				break;
			case	13:
				chara_m = Instantiate(ch013);
				break;
			case	14:
				chara_m = Instantiate(ch014);
				break;
			case	15:
				chara_m = Instantiate(ch015);
				break;
			}
		}

	}
	

}
