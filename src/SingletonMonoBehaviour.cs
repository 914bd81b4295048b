using UnityEngine;

/// <summary>
/// シーンに一つだけのTを持つ基底クラス: Instanceは最初に見つけたTを覚えておく。
/// </summary>
public class SingletonMonoBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance {
		get {
			//消されていたら探し直す//
			if (instance == null) {
				instance = FindObjectOfType<T>();
			}
			return instance;
		}
	}
}
