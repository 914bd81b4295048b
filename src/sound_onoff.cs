/*
 * Maps score_t.sound_sw to the global AudioListener volume: 0 gives 1 and 1 gives 0, and any other
 * value leaves the volume unchanged. Start applies it once, and s_onoff applies it again after a
 * change.
 */
using UnityEngine;

public class sound_onoff : MonoBehaviour {

	score_total score_t;
	

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();

		if (score_t.sound_sw == 0){
			AudioListener.volume = 1;
		}
		else if (score_t.sound_sw == 1) {
			AudioListener.volume = 0;
		}
	}

	public void s_onoff() {

		if (score_t.sound_sw == 0){
			AudioListener.volume = 1;
		}
		else if (score_t.sound_sw == 1) {
			AudioListener.volume = 0;
		}

	}
}
