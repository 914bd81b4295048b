/*
 * Plays a clip on the shared shiro_se source when created. It also provides methods to show nobita
 * with a random sound, set chara_lvup, or destroy itself.
 */
using UnityEngine;

public class ochi_shiro : MonoBehaviour {

	private chara_hyouji_room chara_hyouji_room;
	public AudioClip audioClip;
	public AudioSource audioSource;
	public GameObject se1;
	public GameObject se2;
	private GameObject se_i;
	private int ran;

	void Start () {
		this.chara_hyouji_room = GameObject.Find ("Main Camera").GetComponent<chara_hyouji_room>();
		audioSource = GameObject.Find("shiro_se").GetComponent<AudioSource>();
		audioSource.clip = audioClip;
		audioSource.PlayOneShot(audioClip);
	}

	void Update () {

	}

	void nobi() {
		this.chara_hyouji_room.nobita.SetActive (true);
		// Random.Range(0, 100) returns 0 to 99. Values 1 to 50 pick se1, and 0 or 51 to 99 pick
		// se2, so each gets fifty values.
		ran= Random.Range(0, 100);   
		if (ran > 0 && ran <= 50) {
			se_i = (GameObject)Instantiate (se1);
		} else {
			se_i = (GameObject)Instantiate (se2);
		}
	}

	void jimetu() {
		Destroy (this.gameObject);
	}

	void irekae() {
		this.chara_hyouji_room.chara_lvup = true;
	}
}
