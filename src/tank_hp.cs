using UnityEngine;

/// <summary>
/// The defended tank (ikumou_tank) on defence stages. An enemy attack collider (zako_kougeki) that touches it
/// takes its kougeki off the tank's hit points; score_total.bou_damege is the share lost in percent, as
/// ochi_damege is for the player, and starts from 0 on each stage.
/// </summary>
public class tank_hp : MonoBehaviour {
	public float hp_max = 1000f;
	private float hp;
	private score_total score_t;

	void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		hp = hp_max;
		score_t.bou_damege = 0;
	}

	void OnCollisionEnter(Collision col) {
		OnTriggerEnter(col.collider);
	}

	void OnTriggerEnter(Collider other) {
		zako_kougeki zako_kougeki = other.GetComponent<zako_kougeki>();
		if (zako_kougeki != null) {
			hp = hp - zako_kougeki.kougeki;
			score_t.bou_damege = (int)((1 - hp / hp_max) * 100 + 0.5f);
		}
	}
}
