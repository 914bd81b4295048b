/*
 * Takes a screenshot, shares it, and then restores the scene's UI. Shoot runs only while no
 * capture is in progress. It builds a timestamped .png file name and starts a coroutine. The
 * coroutine captures at the end of a frame and then checks once per frame until that file exists
 * under persistentDataPath. It then passes the image path to SocialConnector.Share, switches the
 * UI and title objects back on, hides bg1 to bg5, and clears the in-progress flag so another shot
 * can start.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;




public class CaptureAndShareImage2 : MonoBehaviour {



	private const string EXTENSION = ".png";
	
	private string fileName = string.Empty;
	/// <summary>
	/// True from Shoot until the coroutine's last step, so taps during a capture are ignored.
	/// </summary>
	private bool isShoot;
	public GameObject oya;
	public GameObject ui1;
	public GameObject ui2;
	public GameObject title;
	public GameObject title2;
	public GameObject bg0;
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	public GameObject bg4;
	public GameObject bg5;
	

	void Awake(){
	}

	void Start () {
	}



	
	private string GetImgPath {
		get { return Application.persistentDataPath + "/"; }
	}
	public void Shoot(){
		print("shot");
		if(!isShoot){
			isShoot = true;
			CreateScreenshotsFileName();
			StartCoroutine(CaptureImageWriteWaiting());
		}
	}
	
	private void CreateScreenshotsFileName() {
		fileName = DateTime.Now.ToString("yyyyMMddhhmmssfff")+EXTENSION;
	}
	
	private IEnumerator CaptureImageWriteWaiting() {
		yield return new WaitForEndOfFrame();
		Application.CaptureScreenshot(fileName);
		// CaptureScreenshot writes the file later, so sharing waits until the file is on disk.
		do {
			yield return new WaitForEndOfFrame();
		}
		while(!System.IO.File.Exists(GetImgPath+fileName));
		yield return new WaitForEndOfFrame();

		SocialConnector.Share  ("スタイリッシュ落ち武者", "http://www.gamesite.example/", GetImgPath+fileName );
		oya.SetActive(true);
		ui1.SetActive(true);
		ui2.SetActive(true);
		bg0.SetActive(true);
		// Compares the enum's name as a string: a Japanese system keeps title2 and hides title,
		// and any other language does the reverse.
		if("Japanese" != Application.systemLanguage.ToString()){
			title2.SetActive(false);
		}else{
			title.SetActive(false);
		}
		bg1.SetActive(false);
		bg2.SetActive(false);
		bg3.SetActive(false);
		bg4.SetActive(false);
		bg5.SetActive(false);
		isShoot = false;
	}
}
