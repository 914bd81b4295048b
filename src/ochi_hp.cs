using UnityEngine;

/// <summary>
/// The player's HP bar. hp_keisan keeps the starting HP; the slider shows score_total.ochi_hp as a share of it.
/// </summary>
public class ochi_hp : MonoBehaviour {
	private score_total score_t;
	private UISlider sliderCtrl;
	private float hp_max;

	void Update () {
		if (hp_max > 0) {
			sliderCtrl.value = score_t.ochi_hp / hp_max;
		}
	}

	public void hp_keisan() {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		sliderCtrl = transform.GetComponent<UISlider>();
		hp_max = score_t.ochi_hp;
		sliderCtrl.value = 1;
	}
}
