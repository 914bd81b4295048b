using UnityEngine;

/// <summary>
/// Every method here is empty, so calls to it do nothing.
/// </summary>
public class item6 : MonoBehaviour {
  // Use this for initialization
  void Start () {
	}
  
  // Update is called once per frame
  void Update () {
	}
	private void fw_f(){
	}
	public void fw(){
	}
	public void toranpo(){
	}
	private void toranpo_f(){
	}
	void LateUpdate (){
	}
}
