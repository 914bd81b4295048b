using UnityEngine;

public class ochi_sound_saisei : MonoBehaviour {
	
	public AudioClip audioClip;
	private AudioSource audioSource;

	// Use this for initialization
	void Start () {
		// Needs an AudioSource on the same object.
		audioSource = this.gameObject.GetComponent<AudioSource>();
		sai ();
	}

	public void sai () {
		audioSource.clip = audioClip;
		audioSource.PlayOneShot(audioClip);
	}
	
	// Update is called once per frame
	void Update () {
		// Self-destructs once the clip ends. A clip that fails to start gets destroyed on the
		// first frame.
		if(!audioSource.isPlaying){
			Destroy (this.gameObject);
		}
	}
}
