using UnityEngine;

/// <summary>
/// Hit box of Ieyasu's guard attack. zako sets kougeki. Touching the player calls gud_damege_s, or gud_damege_l (knock-back) when tuyoi.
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
