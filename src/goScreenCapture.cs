/*
 * Takes a screenshot by rendering the camera on this object once into an offscreen render texture
 * and copying the pixels into a Texture2D. It writes that image as a PNG under the persistent data
 * path and passes the file to SocialConnector.Share. _share starts the Share coroutine, and Start
 * must have run first so that mainCamera and score_t are set. A small activity indicator shows
 * while the coroutine polls each frame until the file has a nonzero length. When done it clears
 * score_t.cap and hides the object named "capt", and the texture stays readable through
 * GetTexture.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class goScreenCapture : MonoBehaviour
{
	// スクリーンキャプチャ取得時の通知
	private Action m_resultHandler = null;
	// キャプチャ画像取得用
	private Texture2D m_texture = null;
	// 画像ファイルまで保存しているかどうか
	private bool m_isSavedScreenCapture = false;
	// ゲームカメラに適用させないレイヤー
	private int m_ignoreLayer = 0;

	//人工団扇//
	public GameObject c_ui;
	// 事前のファイル名
	private string filePrefix;
	//暫定版キャプチャ
	private Camera mainCamera;
	private score_total score_t;
	private int i = -1;

	//暫定版キャプチャ
	void Start(){
		mainCamera = transform.GetComponent <Camera>();
		score_t = GameObject.Find("score").GetComponent<score_total>();
	}

	// 型と関数名だけ必要
	// 使用例)go.GetComponent<goScreenCapture>().SetResultHandler(DidFinishScreenCapture);
	public void SetResultHandler( Action _action )
	{
		m_resultHandler = _action;
	}

	// 型と関数名だけ必要
	// 使用例)go.GetComponent<goScreenCapture>().SetIgnoreLayer(10);
	public void SetIgnoreLayer( int _ignoreLayer )
	{
		m_ignoreLayer = _ignoreLayer;
	}

	// 保存パス名取得
	private string imagePath {
		 get {
			// The name is the local time to the second plus a fixed suffix, so two captures within
			// the same second share a path and the later one overwrites the earlier.
			return Application.persistentDataPath + "/" + System.DateTime.Now.ToString("yyyyMMdd-HHmmss") + "ochi.png";
		}
	}

	// 画像ファイルまで保存しているかどうか
	public bool IsSavedScreenCapture()
	{
		return m_isSavedScreenCapture;
	}

	// キャプチャ画像取得
	public Texture2D GetTexture()
	{
		return m_texture;
	}
	
	public virtual void Update()
	{
		if (m_isSavedScreenCapture) {
			return;
		}
		if (m_texture != null) {
	    }
	}

	public void _share()
	{
		StartCoroutine (Share ());
	}

	//人工団扇//
	public IEnumerator Share()
	{
		Texture2D screenShot = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		RenderTexture target = new RenderTexture(screenShot.width, screenShot.height, 24);
		// The previous target is saved and restored right after the single Render, so the camera
		// goes back to drawing wherever it drew before.
		RenderTexture prev = mainCamera.targetTexture;
		mainCamera.targetTexture = target;
		mainCamera.Render();
		mainCamera.targetTexture = prev;
		// ReadPixels copies from RenderTexture.active, so target must be made active first.
		// Afterwards active is cleared and target destroyed, because its pixels are already in
		// screenShot.
		RenderTexture.active = target;
		screenShot.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenShot.Apply();
		RenderTexture.active = null;
		Destroy(target);
		
		// イメージデータに変換
		byte[] pngData = screenShot.EncodeToPNG();
		// ファイルに書き込む
		string path = imagePath;
		File.WriteAllBytes(path, pngData);
		
		m_texture = screenShot;

		//ローディング追加
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator ();
		
		long filesize = 0L;
		float time = 0.0f;
		
		// The loop always yields at least one frame and keeps waiting until the written file
		// reports a nonzero length. Only then are the indicator stopped and the share started.
		while (filesize == 0L) {
			yield return null;
			
			FileInfo fi = new FileInfo(path);
			if (fi != null) {
				filesize = fi.Length;
			}
		}
		Handheld.StopActivityIndicator ();
		SocialConnector.Share ("スタイリッシュ落ち武者", "http://samurai-games.example/", path);
		score_t.cap = false;
		c_ui = GameObject.Find("capt");
		c_ui.SetActive(false);
	}
}
