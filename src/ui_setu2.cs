/*
 * Closes a stage panel. A click, or an outobj call from stage_yes, plays the button sound and
 * starts the "lvup_e" animation. 0.5 s later it clears zukan_m2.stage_f so the stage buttons
 * respond again, then hides the panel.
 */
using UnityEngine;

public class ui_setu2 : MonoBehaviour
{
		public GameObject ozukan_m;
		private zukan_m2 zukan_m2;
		public AudioClip audioClip;//サウンド
		private AudioSource audioSource;
		protected Animator anim;
		
		void Start ()
		{
			anim = GetComponent<Animator>();
			zukan_m2 = ozukan_m.GetComponent<zukan_m2>();
			audioSource = gameObject.GetComponent<AudioSource>();//サウンド
		}
	
	
		void Update ()
		{
			
		}
		
		void OnClick ()
		{
			outobj ();
		}
	void dest(){
		zukan_m2.stage_f = false;						
		gameObject.SetActive (false);
	}
	
	public void outobj (){
		audioSource.clip = audioClip;//ボタンのサウンド
		audioSource.PlayOneShot(audioClip);				
		anim.SetBool ("lvup_e", true);
		Invoke ("dest", 0.5f);
}
		
}
