/*
 * Plays audioClip at 0, 0.2, 0.4 and 0.6 s, then audioClip2 at 0.8 s. The object is destroyed once
 * the source is silent after that.
 */
using UnityEngine;

public class ochi_sound_saisei2 : MonoBehaviour {

	public AudioClip audioClip;
	public AudioClip audioClip2;
	private AudioSource audioSource;
	private int hit_ren;
	private bool owari;

	// Use this for initialization
	void Start () {
		audioSource = this.gameObject.GetComponent<AudioSource>();	
		aud_eff_start ();
	}

	public void aud_eff_start() {
		aud1 ();
		this.Invoke ("aud1_end",0.2f);
	}
	public void aud1_end() {
		hit_ren++;
		if (hit_ren < 4) {
			aud_eff_start ();
		} else {
			hit_ren = 0;
			owari = true;
			audioSource.clip = audioClip2;
			audioSource.PlayOneShot(audioClip2);
		}
	}

	void aud1() {
		audioSource.clip = audioClip;
		audioSource.PlayOneShot(audioClip);
	}
	
	// Update is called once per frame
	void Update () {
		// owari keeps the object alive through silent moments before the final clip has started.
		if(!audioSource.isPlaying){
			if (owari) {
				Destroy (this.gameObject);
			}
		}
	}
}
