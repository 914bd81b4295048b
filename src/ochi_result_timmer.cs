using UnityEngine;

public class ochi_result_timmer : MonoBehaviour {

	private score_total score_t;
	private UILabel label;

	// Use this for initialization
	void Start () {
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		label = transform.GetComponent<UILabel>();
		// Seconds is padded to two digits, e.g. 1 min 5 s shows "1:05". Minutes only holds 0 to
		// 59, so hours are dropped.
		label.text = string.Format ("{0}:{1:D2}",score_t.ts.Minutes, score_t.ts.Seconds);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
