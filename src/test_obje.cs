/*
 * Spawns drag_obj copies tied to this Rigidbody by a SpringJoint. While the left button is held,
 * the newest copy follows the cursor and rests on the hit point when the ray meets a collider
 * named "yuka". Only the first two presses spawn a copy, and the first also moves this object onto
 * the ray.
 */
using UnityEngine;

public class test_obje : MonoBehaviour {
	private bool ones;
	RaycastHit hit;
	public GameObject drag_obj;
	public GameObject drag_obj_i;
	public bool attachToCenterOfMass;
	private SpringJoint springJoint;
	private Rigidbody gameObjectsRigidBody;
	private bool release;
	private bool umidashi;
	Ray ray;
	private Vector3 offset = new Vector3(0,0.5f,0);
	/// <summary>
	/// 2 before any press, 3 after the first, 4 after the second; from 4 on, presses only move the
	/// existing copy and release disconnects nothing.
	/// </summary>
	private int item_f0;
	public float distance = 5;
	
	// Use this for initialization
	void Start () {
item_f0=2;
	}
	
	// Update is called once per frame
	void Update () {
	
	
			if (Input.GetMouseButton (0)) {
				
				ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				// umidashi limits spawning to the first frame of each press; release clears it.
				if(!umidashi){
					umidashi = true;

				if(item_f0 == 2||item_f0==3){conect_f ();
				}
					
				if(item_f0 ==2){item_f0 = 3;
					transform.position = ray.GetPoint (distance)+offset;
				}else if(item_f0 ==3){item_f0 = 4;}
			}
				ray_obj(drag_obj_i);	
			}
			
			
		if (Input.GetMouseButtonUp(0)) {
			

			umidashi = false;
			
		if(item_f0==3){
			springJoint.connectedBody = null;}
		}
			
	}
	
	private void ray_obj(GameObject ra_ob){
		// The point distance along the ray is the fallback when the ray hits nothing or hits
		// something other than "yuka".
		ra_ob.transform.position = ray.GetPoint (distance);
		if (Physics.Raycast(ray, out hit)){
		if(hit.collider.name =="yuka"){
		ra_ob.transform.position = hit.point;
		}
	}
}
	
	private void conect_f(){	
	print ("aaaaaaaa");		
	drag_obj_i= (GameObject)Instantiate (drag_obj);
	springJoint = drag_obj_i.GetComponent<SpringJoint>(); //SpringJointをとってきます
	gameObjectsRigidBody = gameObject.GetComponent<Rigidbody>(); //GameObjectにくっついてるRigidbodyをとってきます
	springJoint.connectedBody = gameObjectsRigidBody; //くっつけます
	}
}
