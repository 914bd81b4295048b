/*
 * Waits for a held left click whose ray hits a collider with this object's name, then sets
 * kota_hasha for one second and hands the item back through the tagged object's DragRigidbody.
 * hit_mode must be set by another component to arm the touch, and it is cleared on the first
 * matching hit even when no tagged object exists.
 */
using UnityEngine;

public class item7_touch : MonoBehaviour {
	public bool hit_mode;
	private DragRigidbody DragRigidbody;
	private Ray ray;
	private RaycastHit hit;
	private GameObject obj;
	private GameObject ochi;
	public bool kota_hasha;
  // Use this for initialization
  void Start () {
  }
  
  // Update is called once per frame
  void Update () {
		if(hit_mode && Input.GetKey(KeyCode.Mouse0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
    		hit = new RaycastHit();
    		if( Physics.Raycast(ray, out hit) ){
    			obj = hit.collider.gameObject;
    			if(obj.name == transform.name) {
					hit_mode = false;
    				ochi_kensaku();
    				if(ochi == null){
					}else{
						//邪魔にならないように吹き飛ばす
						kota_hasha = true;
						Invoke ("kota_hasha_f",1f);
						//アイテム使用終了用のメソッド
						DragRigidbody.item7_modoshi();
					}
				}
    		}
    	}
  }
	private void  kota_hasha_f (){
		kota_hasha = false;
  }
	void ochi_kensaku(){
		// Each match overwrites the references, so the last tagged object wins. With none, ochi
		// keeps its previous value, which starts as null.
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag("ochi_main")){
			DragRigidbody = find_obj.GetComponent<DragRigidbody>();
			ochi = find_obj;
		}
	}
}
