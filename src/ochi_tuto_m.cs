/*
 * Runs the tutorial on the player character. On its first Update it turns on the tutorial flags of
 * the character's ochi_follow and of hitu_gage, then shows tuto1 after 2.7 seconds. A finished
 * exercise is reported by a flag set to 1; this class sets it to 2 so it is handled once, then
 * calls the matching panel's keshi after a delay. A newly started panel sets shintyoku to an even
 * value, which this class moves to the next odd value while lifting the matching restriction.
 */
using UnityEngine;

public class ochi_tuto_m : MonoBehaviour {
	private bool cahara_f;
	private ochi_follow ochi_follow;
	private chara_hyouji chara_hyouji;
	public GameObject tuto1;
	public GameObject tuto2;
	public GameObject tuto3;
	public GameObject tuto4;
		public GameObject tuto5;

public int tuto_tap;
public int tuto_flic;

	private ochi_tuto ochi_tuto;
	public int shintyoku;
	hitu_gage hitu_gage;
	// Use this for initialization
	void Start () {
	chara_hyouji = GameObject.Find("cam_top").GetComponent <chara_hyouji>();
	hitu_gage = GameObject.Find("hitu_gage").GetComponent <hitu_gage>();
	}
	
	// Update is called once per frame
	void Update () {



		// cahara_f makes this setup run only once. It depends on chara_hyouji having been found in
		// Start.
		if (!cahara_f){
			cahara_f = true;
			ochi_follow=chara_hyouji.chara_m.GetComponent<ochi_follow>();
			ochi_follow.tutorial = true;
			ochi_follow.tuto_tap = true;
			ochi_follow.tuto_tame=true;
			ochi_follow.tuto_flic=true;
			hitu_gage.tutorial = true;
         	Invoke("tuto1_h",2.7f);

		} 

		
		// 1 means the movement exercise is done; setting it to 2 makes sure the close is scheduled
		// only once.
		if(ochi_follow.tuto_idou_f == 1){
			shintyoku = 1;
			ochi_follow.tuto_idou_f = 2;
			Invoke("ok_hyouji1",2);
		}

		// Even steps come from ochi_tuto.Start on tuto2 to tuto5. For example, tuto3 sets 4, which
		// becomes 5 here and ends the flick restriction.
		if (shintyoku == 2){
			shintyoku = 3;
			ochi_follow.tuto_tap = false;
		}
		if (shintyoku == 4){
			shintyoku = 5;
			ochi_follow.tuto_flic = false;
		}
		if (shintyoku == 6){
			shintyoku = 7;
			ochi_follow.tuto_tame=false;
		}
		if (shintyoku == 8){
			shintyoku = 9;
			hitu_gage.tutorial = false;
		}
		if(ochi_follow.tuto_tap_f == 1){
			ochi_follow.tuto_tap_f=2;
			Invoke("ok_hyouji2",2.0f);
		}

		if(ochi_follow.tuto_flic_f ==1){
		ochi_follow.tuto_flic_f = 2;
			Invoke("ok_hyouji3",2.0f);
		}
		if(hitu_gage.tuto_tame_f ==1){
		hitu_gage.tuto_tame_f = 2;
		Invoke("ok_hyouji4",0.1f);
		}
		if(ochi_follow.tuto_razer_f ==1){
		ochi_follow.tuto_razer_f = 2;
			Invoke("ok_hyouji5",3f);
		}
	}

	void tuto1_h(){
		tuto1.SetActive(true);
	}
	
	void ok_hyouji1(){
		ochi_tuto= tuto1.GetComponent<ochi_tuto>();
		ochi_tuto.keshi();
	}


	void ok_hyouji2(){
	ochi_tuto= tuto2.GetComponent<ochi_tuto>();
	ochi_tuto.keshi();
	}

		void ok_hyouji3(){
		ochi_tuto= tuto3.GetComponent<ochi_tuto>();
		ochi_tuto.keshi();
	}

		void ok_hyouji4(){
		ochi_tuto= tuto4.GetComponent<ochi_tuto>();
		ochi_tuto.keshi();
	}

	void ok_hyouji5(){
		ochi_tuto= tuto5.GetComponent<ochi_tuto>();
		ochi_tuto.keshi();
	}
}
