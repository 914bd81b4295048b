/*
 * Lets the player pull this Rigidbody with the mouse and drop it. A click on an object named
 * "Sphere" makes it non-kinematic and starts DragObject, which hangs it from a spawned SpringJoint
 * that follows the cursor until release. On release the joint copy is destroyed and a velocity
 * kick taken from offset is applied. Once the object has rested on "Plane" for 1 s it turns
 * kinematic; leaving "Plane" before then cancels that.
 */
using UnityEngine;
using System.Collections;

public class test_obje2 : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;
	GameObject obj;
	private SpringJoint springJoint;
	private Rigidbody gameObjectsRigidBody;
	public GameObject drag_obj;
	private Vector3 offset = new Vector3(0,0f,0);
	public float distance2 = 0.1f;
	public GameObject drag_obj_i;
	private bool umidashi;
	private bool release;
	private bool tyakuchi;
	/// <summary>
	/// end_kine stops the landing timer from being queued again every frame; cansel_f marks that a
	/// timer is pending.
	/// </summary>
	private bool end_kine;
	private bool cansel_f;
	
	// Use this for initialization
	void Start () {
	gameObjectsRigidBody= gameObject.GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetMouseButtonDown(0)){
			 ray =  Camera.main.ScreenPointToRay (Input.mousePosition);
			 hit = new RaycastHit ();
			if (Physics.Raycast(ray, out hit)) {
				 obj = hit.collider.gameObject;
				if(obj.name =="Sphere"){
					end_kine=false;
					release=false;
					gameObjectsRigidBody.isKinematic = false;
            		// hit.distance keeps the joint at the clicked depth along each later ray.
            		StartCoroutine("DragObject", hit.distance);
		}
            }
        }	
		
		if(release &&tyakuchi&&!end_kine){
			end_kine=true;
							cansel_f = true;
				Invoke("end_k",1f);
			
		}	
		// Clearing end_kine lets the 1 s timer start again on the next landing.
		if(cansel_f &!tyakuchi){CancelInvoke("end_k");gameObjectsRigidBody.isKinematic = false;cansel_f = false;end_kine = false;}
		
	}
	
	private void end_k(){
			gameObjectsRigidBody.isKinematic = true;	
			cansel_f = false;						
		}
	
	private IEnumerator DragObject(float distance){
	 drag_obj_i= (GameObject)Instantiate (drag_obj);
	springJoint = drag_obj_i.GetComponent<SpringJoint>(); //SpringJointをとってきます
	springJoint.transform.position = transform.position; 
	springJoint.connectedBody = gameObjectsRigidBody; //くっつけます
	springJoint.anchor = Vector3.zero; //オブジェクトのどこを定点にするか

		while(Input.GetMouseButton (0)){
			ray =  Camera.main.ScreenPointToRay (Input.mousePosition);
			 	springJoint.transform.position = ray.GetPoint(distance);
					// hit is not re-cast inside the loop, so this reads the collider from the
					// original click.
					if(hit.collider.name =="Plane"){
						transform.position = hit.point ;
						springJoint.connectedBody = null;
					}
			yield return 0;
		}
		// The kick and release only happen if the joint is still attached when the button comes
		// up.
		if(springJoint.connectedBody){
			// Example: released at y 2.0, the kick is 3 along -z; at or below 1.3 it uses offset
			// as last set, which is 3 along +z after touching "Plane" and zero before any touch.
			if(transform.position.y>1.3f){offset = new Vector3(0,0f,-3);}
			springJoint.connectedBody = null;
	        Destroy(drag_obj_i);
		GetComponent<Rigidbody>().AddForce(offset, ForceMode.VelocityChange);
				release=true;
			}
		
	}
	void OnCollisionStay (Collision collisionInfo){
    	if(collisionInfo.transform.name=="Plane"){
			offset = new Vector3(0,0f,3);
			tyakuchi = true;
		}
	}
	void OnCollisionExit (Collision collisionInfo){
    	if(collisionInfo.transform.name=="Plane"){
			tyakuchi = false;
		}
	}
}
