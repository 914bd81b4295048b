using UnityEngine;

/// <summary>
/// 敵の炎(氷)の当たり判定。kougekiはzakoが入れる。お千代に触れるとfire_damege、tuyoiならfire_damege2で吹っ飛ばす。
/// </summary>
public class ochi_p_hit : MonoBehaviour {
	public int kougeki;
	public bool koori;
	public bool tuyoi;

	void OnTriggerEnter(Collider other) {
		ochi_follow ochi_follow = other.GetComponent<ochi_follow>();
		if (ochi_follow != null) {
			if (tuyoi) {
				ochi_follow.fire_damege2(kougeki, koori);
			} else {
				ochi_follow.fire_damege(kougeki, koori);
			}
		}
	}
}
