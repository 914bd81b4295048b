using UnityEngine;

/// <summary>
/// Detaches from its parent yet keeps copying oya's position, so it follows without inheriting
/// rotation.
/// </summary>
public class item1 : MonoBehaviour {
	public GameObject oya;
	private Vector3 n_pos;
  // Use this for initialization
  void Start () {
		//親から切り離す
		transform.parent = null;
		transform.rotation = Quaternion.Euler (0, 0, 0);
  }
  
  // Update is called once per frame
  void Update () {
		n_pos = oya.transform.position;
		transform.position = n_pos;
  }
}
