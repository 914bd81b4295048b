/*
 * Sets score_t.rock_b and resets tuto_f while this popup exists. Clicking the matching clone plays
 * the close animation. Half a second later, dest2 clears rock_b, sets tuto_f to 1 and destroys the
 * popup.
 */
using UnityEngine;
using System.Collections.Generic;

public class ui_pop : MonoBehaviour {
		
	score_total score_t;
	
	
	protected Animator anim;
	
	public AudioClip audioClip;
	
	
		// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		
		score_t = GameObject.Find("score").GetComponent<score_total>();
		
		score_t.rock_b = true;
		
		score_t.tuto_f = 0;
	}
	
		void OnClick() {
			
		switch (transform.name) { 
           		
			case "tapjoy(Clone)": 
						anim.SetBool("lvup_e", true);
						
						Invoke ("dest2", 0.5f);
          				break; 
          	
			}
    }
	


 void LateUpdate() {
           anim.SetBool("lvup_e", false);
      }
	
	
		void dest2() {
			score_t.rock_b = false;
			
			score_t.tuto_f = 1;
			
			Destroy(gameObject);
		}
		
		
		static Dictionary<string , int> hx;
			
	}
