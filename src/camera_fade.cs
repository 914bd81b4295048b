using UnityEngine;

/// <summary>
/// ボス戦のカメラ(Main Camera)。zakoがboss_obj、boss_stage、boss_atを入れる。
/// ボスステージでボスが突進する間(boss_at)はボスの方を向き、終わると元の向きに戻る。
/// </summary>
public class camera_fade : MonoBehaviour {
	public GameObject boss_obj;
	public bool boss_stage;
	public bool boss_at;
	public float smoothing = 5f;
	private Quaternion moto_rot;

	void Start () {
		moto_rot = transform.localRotation;
	}

	void LateUpdate () {
		if (boss_stage && boss_at && boss_obj != null) {
			Quaternion boss_muki = Quaternion.LookRotation(boss_obj.transform.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, boss_muki, smoothing * Time.deltaTime);
		} else {
			transform.localRotation = Quaternion.Slerp(transform.localRotation, moto_rot, smoothing * Time.deltaTime);
		}
	}
}
