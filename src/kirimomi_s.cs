/*
 * Launches a piece along its local z axis and then removes it. Start picks forward when zenngo_dm
 * is set and backward otherwise, and FixedUpdate holds that velocity for 0.9 s. After that,
 * dm_kaihou makes every physics step set the velocity to zero, and at 1.5 s des2 spawns the death
 * effect, reports to the parent's syoutai and destroys the object. Touching a trigger named "wall"
 * enables its capsule collider.
 */
using UnityEngine;

public class kirimomi_s : MonoBehaviour {
	public bool zenngo_dm;
	private bool dm_f_b = false;
	private bool dm_f_f = false;
	private bool kaihou = false;
	public GameObject offset;
    public GameObject shibou_eff;
    public GameObject shibou_eff_ireko;
	private Rigidbody rb;
	private Vector3 zVel;
  private int layerMask = 1 << 10;
  // Use this for initialization
  void Start () {
		layerMask = ~(1 << this.gameObject.layer);  //ワールド同士の衝突判定をオフ
		rb = GetComponent<Rigidbody>();
		if(zenngo_dm){
			dm_f_f = true;
		}else{
			dm_f_b = true;
		}
		Invoke ("dm_kaihou",0.9f);
		Invoke ("des2",1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	}
	private void des2(){
		syoutai syoutai = transform.parent.gameObject.GetComponent<syoutai> ();
    shibou_eff_ireko = (GameObject)Instantiate(shibou_eff);
		shibou_eff_ireko.transform.position = new Vector3(offset.transform.position.x,offset.transform.position.y,offset.transform.position.z);
		syoutai.child_keisan(transform.name);
		Destroy (gameObject);
	}
  	void FixedUpdate (){
  		if(dm_f_b)
  		{
    		// TransformDirection turns the local vector into world space, so the piece moves at 12
    		// units per second along its current back direction, whatever its rotation.
    		zVel = Vector3.back * 12;
    		rb.velocity = transform.TransformDirection(zVel); 
		}
		if(dm_f_f){
			zVel = Vector3.forward * 12;
    		rb.velocity = transform.TransformDirection(zVel); 
		}
		// After release, the velocity is reset to zero on every physics step, not just once.
		if(kaihou)
  		{
    		zVel = Vector3.zero;
    		rb.velocity = transform.TransformDirection(zVel); 
		}
	}
	public void dm_kaihou(){
		dm_f_f = false;
		dm_f_b = false;
		kaihou = true;
	}

  private void OnTriggerEnter(Collider other)
  {
    if(other.transform.name == "wall"){
			GetComponent<CapsuleCollider>().enabled = true;
    }
  }

}
