using UnityEngine;

/// <summary>
/// The special gauge (the HUD's slider). Charging (gage_up) and hits (gage_up2) fill it; when it fills while charging, the special fires.
/// In the tutorial the special does not fire: tuto_tame_f becomes 1 for ochi_tuto_m instead.
/// </summary>
public class hitu_gage : MonoBehaviour {
	public bool tutorial;
	public int tuto_tame_f;
	//From 0 to 1//
	public float gage;
	//Seconds of charging to fill it//
	public float tame_jikan = 2f;
	//What one hit adds//
	public float hit_ryou = 0.1f;
	private chara_hyouji chara_hyouji;
	private UISlider sliderCtrl;

	void Start () {
		chara_hyouji = GameObject.Find("cam_top").GetComponent<chara_hyouji>();
		sliderCtrl = transform.GetComponent<UISlider>();
	}

	void Update () {
		sliderCtrl.value = gage;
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
