using UnityEngine;

/// <summary>
/// The effect object is switched on only through eff_on and never switched off here.
/// </summary>
public class item3 : MonoBehaviour {
	public GameObject eff;
  // Use this for initialization
  void Start () {
  }
  
  // Update is called once per frame
  void Update () {
  }
	public void eff_on (){
		eff.SetActive(true);
	}
}
