/*
 * Runs this object's Animator at ten times normal speed while ui_col.mot_f is 1, and at normal
 * speed otherwise.
 */
using UnityEngine;

public class roomcol : MonoBehaviour {


	protected Animator anim; 
	private ui_col ui_col;

	void Start () {
		anim = GetComponent<Animator>();	
		ui_col = GameObject.Find("syouhi_b2").GetComponent<ui_col>();
	}
	
	void Update () {
		
		if (ui_col.mot_f == 1){
			GetComponent<Animator>().speed = 10;
		}else{
			GetComponent<Animator>().speed = 1;
		}
	}
}
