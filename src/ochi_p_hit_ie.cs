using UnityEngine;

/// <summary>
/// 家康のガード攻撃の当たり判定。kougekiはzakoが入れる。お千代に触れるとgud_damege_s、tuyoiならgud_damege_lで吹っ飛ばす。
/// </summary>
public class ochi_p_hit_ie : MonoBehaviour {
	public int kougeki;
	public bool tuyoi;

	void OnTriggerEnter(Collider other) {
		ochi_follow ochi_follow = other.GetComponent<ochi_follow>();
		if (ochi_follow != null) {
			if (tuyoi) {
				ochi_follow.gud_damege_l(kougeki);
			} else {
				ochi_follow.gud_damege_s(kougeki);
			}
		}
	}
}
