/*
 * Closes the setu panel. When another script sets retrun_f to 1, Update moves it to 2 so the close
 * runs once. It then clears the manager's setu_f so setu_botton can reopen the panel, and starts
 * the "retrun" animation.
 */
using UnityEngine;

public class setu_re_botton : MonoBehaviour {

	protected Animator anim;  //public//
	public int retrun_f;
	ochi_q_b_maneger1 ochi_q_b_maneger1;

	// Use this for initialization
	void Start () {

		anim = GetComponent<Animator>();
		ochi_q_b_maneger1 = GameObject.Find ("q_b_maneger").GetComponent<ochi_q_b_maneger1> ();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (retrun_f == 1) {
			retrun_f = 2;
			ochi_q_b_maneger1.setu_f = false;
			anim.SetBool ("retrun",true);

		}

	}

	void re_f () {


		anim.SetBool ("retrun",false);

	}

	void devisi() {



		this.gameObject.SetActive(false);
	}
}
