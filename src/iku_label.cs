using UnityEngine;

/// <summary>
/// Shows remaining count as max minus current; only stage types 2 and 9 set up the references.
/// </summary>
public class iku_label : MonoBehaviour {
	private UILabel label;
	private ochi_ikumou_small ochi_ikumou_small;
	private int old_kosu;
	private int keisan;
	private ochi_stage_m ochi_stage_m;
  // Use this for initialization
  void Start () {
		ochi_stage_m = GameObject.Find ("stage_m").GetComponent<ochi_stage_m>();
		if(ochi_stage_m.stage_type == 2 || ochi_stage_m.stage_type == 9){
			ochi_ikumou_small = GameObject.Find("iku_m").GetComponent<ochi_ikumou_small>();
			label = transform.GetComponent<UILabel>();
			label.text = ochi_ikumou_small.iku_kosu_max.ToString();
			old_kosu = ochi_ikumou_small.iku_kosu;
		}
  }
  
  // Update is called once per frame
  void Update () {
		// On other stage types ochi_ikumou_small stays null and the label is left alone.
		if(ochi_ikumou_small != null && old_kosu != ochi_ikumou_small.iku_kosu){
			// Example: max 20, current 7 shows 13.
			keisan = ochi_ikumou_small.iku_kosu_max - ochi_ikumou_small.iku_kosu;
			label.text = keisan.ToString();
			old_kosu = ochi_ikumou_small.iku_kosu;
		}
  }
}
