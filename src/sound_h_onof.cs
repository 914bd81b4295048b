/*
 * Sound toggle button that keeps the on_f and off_f icons matching score_t.sound_sw, where 0 is on
 * and 1 is off. Each click flips the value, saves it to PlayerPrefs as "sound_sw", and calls
 * sound_onoff.s_onoff on "Main Camera" to apply the volume.
 */
using UnityEngine;

public class sound_h_onof : MonoBehaviour {

	//スコアの点数呼び出し//
	
	public GameObject on_f;
	public GameObject off_f;


	sound_onoff sound_onoff;


	//スコア//
	score_total score_t;


	void Start() {

		//////////////
		// 参照設定 //
		//////////////

		//スコアの点数取得//

		sound_onoff = GameObject.Find ("Main Camera").GetComponent<sound_onoff> ();

		score_t = GameObject.Find("score").GetComponent<score_total>();
		//////////////////
		// パラメータを更新
		//////////////////

		if (score_t.sound_sw == 0) {
			on_f.SetActive(true);
			off_f.SetActive(false);
			sound_onoff.s_onoff();
		}
		if (score_t.sound_sw == 1) {
			on_f.SetActive(false);
			off_f.SetActive(true);
			sound_onoff.s_onoff();
		}



	}
	void Update() {

	}
	
	void OnClick () {
		// else-if ensures one click flips the value once; a sound_sw other than 0 or 1 changes
		// nothing.
		if (score_t.sound_sw == 0) {
			score_t.sound_sw = 1;
			PlayerPrefs.SetInt("sound_sw", score_t.sound_sw);
			on_f.SetActive(false);
			off_f.SetActive(true);
			sound_onoff.s_onoff();
		}
		else if (score_t.sound_sw == 1) {
			score_t.sound_sw = 0;
			PlayerPrefs.SetInt("sound_sw", score_t.sound_sw);
			on_f.SetActive(true);
			off_f.SetActive(false);
			sound_onoff.s_onoff();
		}

	}
	
}
