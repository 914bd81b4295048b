/*
 * Loads the scene "ochi_ikusa" additively in the background while the UISlider on this object
 * shows its progress. The scene is activated one second after loading reaches 0.9.
 */
using UnityEngine;
using System.Collections;

public class road_test : MonoBehaviour {

	private UISlider sliderCtrl;
	//スコア呼び出し//
	private score_total score_t;
	// 敵か判別
	private bool tekiteki;
	IEnumerator Start() {

		score_t = GameObject.Find("score").GetComponent<score_total>();
		sliderCtrl = transform.GetComponent<UISlider>();
		// 非同期開始
		AsyncOperation async = Application.LoadLevelAdditiveAsync("ochi_ikusa");
		async.allowSceneActivation = false;
		
		//読み込みが終わるまで進行度を表示
		do {
			Debug.Log("progress: " + async.progress + "isDone: " + async.isDone);
			sliderCtrl.sliderValue = async.progress;//読み込む
			yield return new WaitForEndOfFrame();
		} while (async.progress < 0.9f);
		sliderCtrl.sliderValue =1.0f;
		
		// シーン遷移を許可
		
		yield return new WaitForSeconds(1.0f);
		async.allowSceneActivation = true;
		
	}
}
