/*
 * Runs a zone gate. When an object whose name starts with "ochi" enters the trigger, the next
 * Update has syoutai place butai and shows wall. The wall is removed when the ochi_shinnyu_m flag
 * numbered shin_no is set, and that flag is consumed here. With kaihuku_col on, the zone re-arms
 * after butai_hukatu seconds and fires again on a later stay or exit.
 */
using UnityEngine;

public class ochi_shinnyu : MonoBehaviour {

	public ochi_shinnyu_m ochi_shinnyu_m;
	/// <summary>
	/// The states are: 0 waiting for the first entry, 1 fire on the next Update, 2 fired, and 3
	/// re-armed. Entry only moves 0 to 1, while stay and exit only move 3 to 1.
	/// </summary>
	private int shinnyu_f;
	public GameObject wall;
	public GameObject butai;
	public syoutai syoutai;
	public int shin_no;
	public bool kaihuku_col;
	public float butai_hukatu = 10;

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		if (shinnyu_f == 1) {
			shinnyu_f = 2;
			syoutai_umidashi ();
			wall.SetActive (true);
		}
		if (shin_no == 1) {
			if (this.ochi_shinnyu_m.kaihou_no1) {
				this.ochi_shinnyu_m.kaihou_no1 = false;
				wall_off ();
			}
		} else if (shin_no == 2) {
			if (this.ochi_shinnyu_m.kaihou_no2) {
				this.ochi_shinnyu_m.kaihou_no2 = false;
				wall_off ();
			}
		} else if (shin_no == 3) {
			if (this.ochi_shinnyu_m.kaihou_no3) {
				this.ochi_shinnyu_m.kaihou_no3 = false;
				wall_off ();
			}
		} else if (shin_no == 4) {
			if (this.ochi_shinnyu_m.kaihou_no4) {
				this.ochi_shinnyu_m.kaihou_no4 = false;
				wall_off ();
			}
		} else if (shin_no == 5) {
			if (this.ochi_shinnyu_m.kaihou_no5) {
				this.ochi_shinnyu_m.kaihou_no5 = false;
				wall_off ();
			}
		}
	}

	/// <summary>
	/// Without kaihuku_col, the state stays at 2 and the zone never fires again.
	/// </summary>
	void wall_off() {
		if (!kaihuku_col) {
		} else {
			this.Invoke ("kaihuku1", butai_hukatu);
		}
		wall.SetActive(false);
	}

	void kaihuku1() {
		shinnyu_f = 3;
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.name.IndexOf ("ochi") == 0) {
			if (shinnyu_f == 0) {
				shinnyu_f = 1;
			}
		}
	}
	void OnTriggerStay(Collider other) {
		if (other.gameObject.name.IndexOf ("ochi") == 0) {
			if (shinnyu_f == 3) {
				shinnyu_f = 1;
			}
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.name.IndexOf ("ochi") == 0) {
			if (shinnyu_f == 3) {
				shinnyu_f = 1;
			}
		}
	}

	void syoutai_umidashi() {
		this.syoutai.old_kyori = 0;
		this.syoutai.pos_syoutai (butai);
	}
	public void col_t() {
		GetComponent<BoxCollider> ().enabled = true;
	}
	public void col_fau() {
		GetComponent<BoxCollider> ().enabled = false;
	}
}
