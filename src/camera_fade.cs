using UnityEngine;

/// <summary>
/// The boss battle's camera (Main Camera). zako sets boss_obj, boss_stage and boss_at.
/// On a boss stage it turns to the boss while the boss charges (boss_at), then back to where it faced.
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
