using UnityEngine;

public class setu_re2_botton : MonoBehaviour {

	public setu_re_botton setu_re_botton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick () {

		// Only raises the flag; setu_re_botton picks it up in its next Update.
		setu_re_botton.retrun_f = 1;

		
	}
}
