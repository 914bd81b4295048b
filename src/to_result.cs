using UnityEngine;

/// <summary>
/// Goes to the results scene after 2 s or on the first release, and the ones flag allows only one
/// load.
/// </summary>
public class to_result : MonoBehaviour {

	private bool re_rock;
	private bool ones;

	// Use this for initialization
	void Start () {
		Invoke("auto_re",2);
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Mouse0) && !ones){
			ones = true;
			// Stops the automatic load so the scene is not loaded twice.
			CancelInvoke("auto_re");
			FadeManager.Instance.LoadLevel ("ochi_result", 0.3f);
		}		
	}
	void ret(){
		re_rock = true;
	}
	//結果メニューではなく直にリザルトへ移動
	void auto_re(){
		ones = true;
		FadeManager.Instance.LoadLevel ("ochi_result", 0.3f);
	}
}
