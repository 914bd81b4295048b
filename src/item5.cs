using UnityEngine;

/// <summary>
/// Detaches from its parent and copies oya's position every frame.
/// </summary>
public class item5 : MonoBehaviour {
	public GameObject oya;
	private Vector3 n_pos;
  // Use this for initialization
  void Start () {
		//親から切り離す
		transform.parent = null;
  }
  
  // Update is called once per frame
  void Update () {
		n_pos = oya.transform.position;
		transform.position = n_pos;
  }
}
