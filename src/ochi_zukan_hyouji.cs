/*
 * Shows the character on the collection screen. Start picks a model prefab from
 * score_total.chara_lv and sets the level label, collects every descendant whose name begins with
 * hair, and shows the saved hairstyle. In Update, setting hair_no and one of three public flags
 * previews, reverts or saves a hairstyle; saving writes the choice to PlayerPrefs and calls
 * zukan_m.selcha.
 */
using UnityEngine;
using System.Collections.Generic;
public class ochi_zukan_hyouji : MonoBehaviour {

	score_total score_t ;
	public GameObject ch000;
	public GameObject ch001;
	public GameObject ch002;
	public GameObject ch003;
	public GameObject ch004;
	public GameObject ch005;
	public GameObject chara_m;


	
   private List<Transform> hair_list = new List<Transform>();

	public int old_hair;

	public bool hair_henkou;
	public bool hair_henkou_save;
	public bool hair_henkou_modori;
	public int hair_no;

	public zukan_m zukan_m;

	public GameObject lv_hyouji;
	UILabel tlabel;
	// Use this for initialization
	void Start () {
	tlabel = lv_hyouji.GetComponent<UILabel>();
	score_t = GameObject.Find("score").GetComponent<score_total>();
	// Levels 0 to 7 use two levels per prefab, level 8 uses ch004 and level 9 uses ch005, and the
	// label is one-based. For example, chara_lv 3 instantiates ch001 and shows LV.4. A level
	// outside 0 to 9 leaves chara_m as it was.
	switch(score_t.chara_lv){
		case 0:
		chara_m = Instantiate(ch000) as GameObject;
		tlabel.text = "LV.1";
		break;
		case 1:
		chara_m = Instantiate(ch000) as GameObject;
			tlabel.text = "LV.2";
		break;
		case 2:
		chara_m = Instantiate(ch001) as GameObject;
			tlabel.text = "LV.3";
		break;
		case 3:
		chara_m = Instantiate(ch001) as GameObject;
			tlabel.text = "LV.4";
		break;
		case 4:
		chara_m = Instantiate(ch002) as GameObject;
			tlabel.text = "LV.5";
		break;
		case 5:
		chara_m = Instantiate(ch002) as GameObject;
			tlabel.text = "LV.6";
		break;
		case 6:
		chara_m = Instantiate(ch003) as GameObject;
			tlabel.text = "LV.7";
		break;
		case 7:
		chara_m = Instantiate(ch003) as GameObject;
			tlabel.text = "LV.8";
		break;
		case 8:
		chara_m = Instantiate(ch004) as GameObject;
			tlabel.text = "LV.9";
		break;
		case 9:
		chara_m = Instantiate(ch005) as GameObject;
			tlabel.text = "LV.10";
		break;

	}


		foreach(Transform children in chara_m.transform){
			loop_bone(children);
		}

		hair_list[score_t.Serecthair].gameObject.SetActive(true);
		old_hair = score_t.Serecthair;
	
	}

		/// <summary>
		/// Each child is added after its own descendants, so list indexes, and therefore the
		/// Serecthair value, follow this depth-first order.
		/// </summary>
		void loop_bone(Transform child_n){
		
		foreach(Transform children in child_n){
			loop_bone(children);
			if(children.name.IndexOf("hair") == 0){
				hair_list.Add(children);
			}
		}
}
	// Update is called once per frame
	void Update () {
		// Preview hides the saved style old_hair and shows hair_no, and revert undoes that;
		// nothing changes when the two indexes are equal.
		if(hair_henkou){
			hair_henkou = false;
			if (old_hair != hair_no){
			hair_list[old_hair].gameObject.SetActive(false);
			hair_list[hair_no].gameObject.SetActive(true);
			}
		}
		if(hair_henkou_modori){
			hair_henkou_modori = false;
			if (old_hair != hair_no){
			hair_list[old_hair].gameObject.SetActive(true);
			hair_list[hair_no].gameObject.SetActive(false);
			}
		}
		if(hair_henkou_save){
			hair_henkou_save = false;
			// old_hair moves to hair_no only on save, so a later revert restores the saved choice.
			if (old_hair != hair_no){
			score_t.Serecthair = hair_no;	
			PlayerPrefs.SetInt("Serecthair",score_t.Serecthair);
			old_hair = hair_no;
			zukan_m.selcha();
			}
		}
	}
}
