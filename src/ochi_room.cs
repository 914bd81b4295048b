/*
 * Sets a name label from the hair index stored in score_total, using English unless the system
 * language is Japanese. A click plays an animation, resets flags on ui_col and chara_hyouji_room,
 * and hides this object half a second later. score_t.rock_b is set in Start and cleared in dest.
 */
using UnityEngine;

public class ochi_room : MonoBehaviour {

	private ui_col ui_col;
	private score_total score_t;
	private chara_hyouji_room chara_hyouji_room;
	public GameObject hair_name;     
	private UILabel tlabel;
	/// <summary>
	/// one_f limits the label refresh to the first Update after activation. dest clears it, so
	/// showing the object again repeats the refresh with the current Serecthair.
	/// </summary>
	private bool one_f;

	protected Animator anim;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		tlabel =  hair_name.GetComponent<UILabel> (); 
		this.ui_col = GameObject.Find("syouhi_b2").GetComponent<ui_col>();
		score_t = GameObject.Find ("score").GetComponent<score_total> ();
		score_t.rock_b = true;

		this.chara_hyouji_room = GameObject.Find ("Main Camera").GetComponent<chara_hyouji_room>();
	}
	
	// Update is called once per frame
	void Update () {
		if (!one_f) {
			one_f = true;
			if (score_t.Serecthair == 1) {
				// Application.systemLanguage.ToString() gives the SystemLanguage enum name, so
				// only a Japanese system gets the second text. A Serecthair outside 1 to 9 leaves
				// the label text as it was.
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Ultra-horizontal division」";
				} else {
					tlabel.text = "「アシッドスネちゃま」";
				}
			} else if (score_t.Serecthair == 2) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Barcode warrior」";
				} else {
					tlabel.text = "「ジ・バーコードバトラー」";
				}
			} else if (score_t.Serecthair == 3) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「All right」";
				} else {
					tlabel.text = "「オールライト」";
				}
			} else if (score_t.Serecthair == 4) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Head like a snake」";
				} else {
					tlabel.text = "「スネークキングダム」";
				}
			} else if (score_t.Serecthair == 5) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Sazae　hair」";
				} else {
					tlabel.text = "「アストロサザエ」";
				}
			} else if (score_t.Serecthair == 6) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Kappa hair」";
				} else {
					tlabel.text = "「ワイルドザビー」";
				}
			} else if (score_t.Serecthair == 7) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Cute twin tails」";
				} else {
					tlabel.text = "「ラヴリィツインテール」";
				}
			} else if (score_t.Serecthair == 8) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Totem pole」";
				} else {
					tlabel.text = "「デビルトーテムポール」";
				}
			} else if (score_t.Serecthair == 9) {
				if ("Japanese" != Application.systemLanguage.ToString()) {
					tlabel.text = "「Sanada Yukimura」";
				} else {
					tlabel.text = "「イケメン真田幸村」";
				}
			}
		}
	}

	void OnClick () {
		// Setting mot_f to 0 puts ochi_room_mot into its branch that hides the effect and raises
		// fw.
		anim.SetBool ("lvup_e", true);
		this.ui_col.mot_f = 0;
		this.ui_col.lvup = false;
		this.chara_hyouji_room.fw_mot = true;
		// The 0.5 s Invoke gives the lvup_e animation time to run before dest deactivates the
		// object.
		this.Invoke ("dest", 0.5f);
	}

	void dest () {
		score_t.rock_b = false;
		this.transform.gameObject.SetActive (false);
		one_f = false;
	}
}
