// Replacement for the FadeManager plug-in: loads a scene after the fade-out interval (nothing is
// drawn). Its object survives the load, as the plug-in's does.
using System.Collections;
using UnityEngine;

public class FadeManager : MonoBehaviour
{
	static FadeManager instance;

	public static FadeManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject("FadeManager").AddComponent<FadeManager>();
				DontDestroyOnLoad(instance.gameObject);
			}
			return instance;
		}
	}

	public void LoadLevel(string scene, float interval)
	{
		StartCoroutine(Fade(scene, interval));
	}

	IEnumerator Fade(string scene, float interval)
	{
		yield return new WaitForSeconds(interval);
		Application.LoadLevel(scene);
	}
}
