using UnityEngine;

public class col_r : MonoBehaviour
{


	public bool col_touch;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnCollisionExit(Collision collision){
		col_touch = false;
	}
	void OnCollisionStay(Collision collision){
		col_touch = true;
	}
	
	/// <summary>
	/// Disables the box collider for one second; hyouji re-enables it through Invoke.
	/// </summary>
	public void hihyouji(){
		GetComponent<BoxCollider>().enabled  = false;
		Invoke ("hyouji", 1.0f);
	}
	void hyouji(){
		GetComponent<BoxCollider>().enabled = true;
	}
}
