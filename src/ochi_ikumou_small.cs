using UnityEngine;

/// <summary>
/// The rioter count (iku_m), used on stage type 9. iku_kosu_max is the stage's number of rioters (inspector);
/// iku_kosu is how many were beaten on this stage, also kept in score_total.ikumou_kazu for the results.
/// </summary>
public class ochi_ikumou_small : MonoBehaviour {
	public int iku_kosu;
	public int iku_kosu_max;
	private score_total score_t;

	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		//The kill count starts from zero on this stage too; tou_label, which resets it, is hidden here//
		score_t.tou_k = 0;
	}

	void Update () {
		iku_kosu = Mathf.Min(score_t.tou_k, iku_kosu_max);
		score_t.ikumou_kazu = iku_kosu;
	}
}
