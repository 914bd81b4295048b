using UnityEngine;

/// <summary>
/// 一揆衆の数(iku_m)。ステージ種類9で使う。iku_kosu_maxはステージの一揆衆の総数(インスペクター)、
/// iku_kosuはこのステージで倒した数で、結果画面のためにscore_total.ikumou_kazuにも入れる。
/// </summary>
public class ochi_ikumou_small : MonoBehaviour {
	public int iku_kosu;
	public int iku_kosu_max;
	private score_total score_t;

	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
	}

	void Update () {
		iku_kosu = Mathf.Min(score_t.tou_k, iku_kosu_max);
		score_t.ikumou_kazu = iku_kosu;
	}
}
