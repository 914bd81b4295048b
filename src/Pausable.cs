using UnityEngine;

/// <summary>
/// 一時停止の目印。zakoが取得するだけで、中身はない。
/// </summary>
public class Pausable : MonoBehaviour {
}
