/*
 * On click, plays its clip once and opens the setu panel, unless the q_b_maneger's setu_f is
 * already true. Setting setu_f blocks reopening until setu_re_botton clears it.
 */
using UnityEngine;

public class setu_botton : MonoBehaviour {

	public GameObject setu;
	public AudioClip audioClip;
	AudioSource audioSource;
	ochi_q_b_maneger1 ochi_q_b_maneger1;
	//スコア//
	score_total score_t;

	// Use this for initialization
	void Start () {

		ochi_q_b_maneger1 = GameObject.Find ("q_b_maneger").GetComponent<ochi_q_b_maneger1> ();
		audioSource = this.gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnClick () {

		if (ochi_q_b_maneger1.setu_f == false) {

			audioSource.clip = audioClip;
			audioSource.PlayOneShot(audioClip);
			ochi_q_b_maneger1.setu_f = true;
			setu.SetActive (true);

		}
	
	}
}
