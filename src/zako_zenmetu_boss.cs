using UnityEngine;

public class zako_zenmetu_boss : MonoBehaviour {
	 camera_fade camera_fade;
	
	
	// Use this for initialization
	void Start () {
		camera_fade = GameObject.Find("Main Camera").GetComponent<camera_fade>();
		
		
		// Registers this object with the camera fade script so it knows a boss is present on this
		// stage.
		camera_fade.boss_obj = gameObject;
		
		camera_fade.boss_stage = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
