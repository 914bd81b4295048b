using UnityEngine;

/// <summary>
/// Hit box of an enemy's flame (or ice). zako sets kougeki. Touching the player calls fire_damege, or fire_damege2 (knock-back) when tuyoi.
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
