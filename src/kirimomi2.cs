/*
 * Enables its capsule collider when it enters a trigger named "wall". When des2 runs, it spawns
 * the death effect at offset's position, reports this object's name to the parent's syoutai and
 * destroys itself, so it needs a parent carrying syoutai.
 */
using UnityEngine;

public class kirimomi2 : MonoBehaviour {
    public GameObject offset;
    public GameObject shibou_eff;
    public GameObject shibou_eff_ireko;
  // Use this for initialization
  void Start () {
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
  private void OnTriggerEnter(Collider other)
  {
    if(other.transform.name == "wall"){
			GetComponent<CapsuleCollider>().enabled = true;
    }
  }

}
