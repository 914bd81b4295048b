using UnityEngine;

/// <summary>
/// Projectile that moves at 20 units/s along its own forward axis and is destroyed after 2 s or
/// when it touches "wall".
/// </summary>
public class ochi_wave : MonoBehaviour {

	private Rigidbody rb;
	private Vector3 zVel;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody>();
	  	Invoke("dest",2.0f);
	}
	
	// Update is called once per frame
	void Update () {

	}


	void FixedUpdate(){	
		// The velocity is set every physics step, so collisions can't slow the projectile down.
		zVel = Vector3.forward*20;
		rb.velocity = transform.TransformDirection(zVel);
	}

	void OnTriggerEnter(Collider other) {
		if(other.transform.name == "wall"){
			dest();
		}

	}


	void dest (){
		Destroy(gameObject);
	}
}
