using UnityEngine;

/// <summary>
/// Base class for a script that has one instance in the scene: Instance remembers the first T found.
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance {
		get {
			//Look again once the remembered one is destroyed//
			if (instance == null) {
				instance = FindObjectOfType<T>();
			}
			return instance;
		}
	}
}
