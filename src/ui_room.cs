/*
 * A room panel that sets score_t.rock_b on Start. The character clone also plays one of three
 * sounds chosen by chara_lv. OnClick picks a close path from the object's name and the level, and
 * each path plays lvup_e and then acts after 0.5 s. dest spawns next_sp, dest2 just closes the
 * panel, and dest3 and dest4 fade to end scenes. Most cases reset ui_col.lvup and mot_f first,
 * which lets ui_col take presses again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ui_room : MonoBehaviour {
	
	public GameObject ui_c;
	
	private ui_col ui_col;
	
	score_total score_t;
	
	
	protected Animator anim;
	
	public GameObject next_sp;
	public GameObject next_spi;
	
	public AudioClip audioClip3;
	
	public AudioClip audioClip4;
	
	public AudioClip audioClip5;
	
	private AudioSource audioSource;
	
	public GameObject ui;
	
	

	
		// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		
		ui_col = GameObject.Find("syouhi_b2").GetComponent<ui_col>();
		
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		score_t.rock_b = true;
		
		
		audioSource = gameObject.GetComponent<AudioSource>();
		
		// Levels 0 to 15 are sorted by their remainder when divided by 3. For example, level 7
		// leaves 1 and plays audioClip4. Other levels play nothing.
		if (transform.name == "nobita(Clone)") {
			
			if(score_t.chara_lv == 0 || score_t.chara_lv == 3 || score_t.chara_lv == 6 || score_t.chara_lv == 9 || score_t.chara_lv == 12 || score_t.chara_lv == 15){
			
				audioSource.clip = audioClip3; 
				audioSource.PlayOneShot(audioClip3);
				
			}else if(score_t.chara_lv == 1 || score_t.chara_lv == 4 || score_t.chara_lv == 7 || score_t.chara_lv == 10 || score_t.chara_lv == 13){
				
				audioSource.clip = audioClip4;
				audioSource.PlayOneShot(audioClip4);	
				
			}else if(score_t.chara_lv == 2 || score_t.chara_lv == 5 || score_t.chara_lv == 8 || score_t.chara_lv == 11 || score_t.chara_lv == 14){
				
				audioSource.clip = audioClip5; 
				audioSource.PlayOneShot(audioClip5);
				
			}
		}
		
	}
	
	void OnClick() {
		
		switch (transform.name) { 
           		
			case "nobita(Clone)": 
				// Every level from 0 to 15 takes the dest path, which spawns next_sp and leaves
				// ui_col.lvup as it is. The else branch runs only for levels outside that range.
				if (score_t.chara_lv ==0 || score_t.chara_lv ==1 || score_t.chara_lv ==2 
					|| score_t.chara_lv ==3 || score_t.chara_lv ==4 || score_t.chara_lv ==5
					|| score_t.chara_lv ==6 || score_t.chara_lv ==7 || score_t.chara_lv ==8
					|| score_t.chara_lv ==9 || score_t.chara_lv ==10 || score_t.chara_lv ==11 
					|| score_t.chara_lv ==12 || score_t.chara_lv ==13 || score_t.chara_lv ==14
					|| score_t.chara_lv ==15){
					
			
						anim.SetBool("lvup_e", true);
						
						Invoke ("dest", 0.5f);
						
						
          			break; 
          		
				}else{
					
					
					
					ui_col.lvup = false;
					ui_col.mot_f = 0;
	
					anim.SetBool("lvup_e", true);
						
					Invoke ("dest2", 0.5f);
          			break; 
				}
          	
			
			
			
			case "isyou(Clone)": 
				// Levels 1, 4, 7, 10 and 13 spawn next_sp through dest. Other levels reset ui_col
				// and only close the panel.
				if (score_t.chara_lv == 1 || score_t.chara_lv == 4 || score_t.chara_lv == 7
					|| score_t.chara_lv == 10 || score_t.chara_lv == 13){
	
						anim.SetBool("lvup_e", true);
						
						Invoke ("dest", 0.5f);
          				break; 
          		
				}else{
					
					
					
					ui_col.lvup = false;
					ui_col.mot_f = 0;
	
					anim.SetBool("lvup_e", true);
						
					Invoke ("dest2", 0.5f);
          			break; 
				}
          	
			
			
			
			case "chikei(Clone)": 
				
					
					ui_col.lvup = false;
					ui_col.mot_f = 0;
	
					anim.SetBool("lvup_e", true);
						
					Invoke ("dest2", 0.5f);
          			break; 
          	
			
			case "tapjoy(Clone)": 
				
					
					ui_col.lvup = false;
					ui_col.mot_f = 0;
	
					anim.SetBool("lvup_e", true);
						
					Invoke ("dest2", 0.5f);
          			break; 
          	
			
			
			case "crear(Clone)":
				
						
						ui_col.lvup = false;
						ui_col.mot_f = 0;
	
						anim.SetBool("lvup_e", true);
						
						Invoke ("dest", 0.5f);
          				break; 
          	
			
			
			
			case "crear2(Clone)":
				
						
						ui_col.lvup = false;
						ui_col.mot_f = 0;
	
						anim.SetBool("lvup_e", true);
						
						Invoke ("dest", 0.5f);
          				break; 
          	
			
			
			// These two clones reset ui_col, then start a 0.3 s fade to different end scenes
			// through dest3 or dest4.
			case "genkai(Clone)":
				
				
				ui_col.lvup = false;
				ui_col.mot_f = 0;
	
				anim.SetBool("lvup_e", true);
						
				Invoke ("dest3", 0.5f);
          				break; 
          	
			case "genkai2(Clone)":
				
				
				ui_col.lvup = false;
				ui_col.mot_f = 0;
	
				anim.SetBool("lvup_e", true);
						
				Invoke ("dest4", 0.5f);
          				break; 
			
			// This name has no "(Clone)" suffix, so it matches an object placed in the scene. It
			// closes through dest without resetting ui_col.
			case "tu01":
				
						anim.SetBool("lvup_e", true);
						
						Invoke ("dest", 0.5f);
          				break; 
		}
    }
	


 /// <summary>
 /// Clears lvup_e after each frame's Update, so the true set by a click lasts only one frame.
 /// </summary>
 void LateUpdate() {
           anim.SetBool("lvup_e", false);
      }
	
	
		/// <summary>
		/// Destroy does not end this method, so next_sp is still spawned.
		/// </summary>
		void dest() {
			score_t.rock_b = false;
			
			Destroy(gameObject);
			
			next_spi = (GameObject)Instantiate(next_sp);
		}
		void dest2() {
			score_t.rock_b = false;
			
			
			Destroy(gameObject);
			
			
		}
		
		void dest3() {
			score_t.rock_b = false;
			
			
			
			FadeManager.Instance.LoadLevel("end1", 0.3f);
			
			Destroy(gameObject);
			
			
		}
		void dest4() {
			score_t.rock_b = false;
			
			
			
			FadeManager.Instance.LoadLevel("end2", 0.3f);
			
			Destroy(gameObject);
			
			
		}
		
		static Dictionary<string , int> hy;

	}
