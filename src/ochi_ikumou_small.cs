using UnityEngine;

/// <summary>
/// 一揆衆の数(iku_m)。ステージ種類9で使う。
/// </summary>
public class ochi_ikumou_small : MonoBehaviour {
	public int iku_kosu;
	public int iku_kosu_max;
}
