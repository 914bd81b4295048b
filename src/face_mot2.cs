/*
 * Each frame, sets the face animator bool that matches ui_col.mot_f (1, 0 or 2). LateUpdate clears
 * all three bools, so each one stays true for only one frame.
 */
using UnityEngine;

public class face_mot2 : MonoBehaviour {
	

	protected Animator anim; 
	private ui_col ui_col;

	void Start () {
		anim = GetComponent<Animator>();	
		ui_col = GameObject.Find("syouhi_b2").GetComponent<ui_col>();
	}
	
	void Update () {
		
		if (ui_col.mot_f == 1){
			anim.SetBool("f_abare",true); 
		}else if (ui_col.mot_f == 0){
			anim.SetBool("f_def",true); 
		}else if (ui_col.mot_f == 2){
			anim.SetBool("f_glad",true); 
		}
		
	}

	  void LateUpdate() {
          anim.SetBool("f_abare", false);
          anim.SetBool("f_def", false);
          anim.SetBool("f_glad", false);
      }	
}
