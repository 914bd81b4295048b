/*
 * Returns the object to zero rotation on request. Setting modori to 1 moves it through 2 to 3
 * within one Update and clears the score's obj_mot_end. For the next two seconds, FixedUpdate
 * slerps the rotation toward identity at twice the frame time per step, and then modori2 resets
 * the state to 0.
 */
using UnityEngine;

public class item8 : MonoBehaviour {
	public int modori ;
	private DragRigidbody DragRigidbody;
	private score_total score_t;
  // Use this for initialization
  void Start () {
		score_t = GameObject.Find("score").GetComponent<score_total>();
		ochi ();
  }
  
  // Update is called once per frame
  void Update () {
		if(modori == 1){
			modori = 2;
			modori3();
		}
	}
	void  FixedUpdate (){
		if(modori == 3){
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler(Vector3.zero), Time.deltaTime * 2);
		}
	}
	void ochi(){
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag("ochi_main")){
			DragRigidbody = find_obj.GetComponent<DragRigidbody>();
		}
	}
	public void modori2(){
		modori = 0;
	}
	private void  modori3 (){
		modori = 3;
		score_t.obj_mot_end = false;
		Invoke ("modori2",2f);
  }
}
