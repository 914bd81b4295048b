/*
 * Spawns one copy of obj on the floor. On the first frame the left button is down, a ray from the
 * main camera through the cursor is cast up to 100 units. A hit on a collider named "yuka" places
 * a clone of obj 0.218 above the hit point.
 */
using UnityEngine;

public class test_drag : MonoBehaviour {
	
	Ray ray;
	RaycastHit hit;
	public GameObject obj;
	private Vector3 offset = new Vector3(0,0.218f,0);
	private bool once;
	private Vector3 clickPosition,hitz;
	
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	private Vector3 screenToWorldPointPosition ;
	void Update () {
		// once is set before the raycast and never cleared, so a miss also uses up the single
		// attempt.
		if(Input.GetMouseButton(0) &&!once){once=true;
					ray = Camera.main.ScreenPointToRay (Input.mousePosition);
					 hit = new RaycastHit ();
					clickPosition = Input.mousePosition;
      				clickPosition.z = Camera.main.transform.position.z;
     				 screenToWorldPointPosition = Camera.main.ScreenToWorldPoint(clickPosition);				
      			if (Physics.Raycast(ray, out hit, 100)) {
				
   	if(hit.collider.name =="yuka"){
		 	clickPosition = hit.point;	//hitの座標を入れてからオフセットする
		screenToWorldPointPosition = clickPosition + offset;

print ("clickPosition"+clickPosition);

		
		obj =(GameObject)Instantiate (obj);
		obj.transform.position = screenToWorldPointPosition;
   
		}
    }
}		
		}
}
