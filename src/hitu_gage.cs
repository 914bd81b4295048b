using UnityEngine;

/// <summary>
/// 必殺ゲージ。溜め(gage_up)と攻撃の命中(gage_up2)で増え、溜めている間に満タンになると必殺技を出す。
/// チュートリアル中は必殺技を出さず、tuto_tame_fを1にしてochi_tuto_mに知らせる。
/// </summary>
public class hitu_gage : MonoBehaviour {
	public bool tutorial;
	public int tuto_tame_f;
	//0から1まで//
	public float gage;
	//満タンまでの溜め時間(秒)//
	public float tame_jikan = 2f;
	//一回の命中で増える量//
	public float hit_ryou = 0.1f;
	private chara_hyouji chara_hyouji;

	void Start () {
		chara_hyouji = GameObject.Find("cam_top").GetComponent<chara_hyouji>();
	}

	public void gage_up() {
		gage = Mathf.Clamp01(gage + Time.deltaTime / tame_jikan);
		if (gage < 1) {
			return;
		}
		if (tutorial) {
			if (tuto_tame_f == 0) {
				tuto_tame_f = 1;
			}
			return;
		}
		gage = 0;
		chara_hyouji.chara_m.GetComponent<ochi_follow>().ochi_sp();
	}

	public void gage_up2() {
		gage = Mathf.Clamp01(gage + hit_ryou);
	}
}
