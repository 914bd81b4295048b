using UnityEngine;

/// <summary>
/// A pause marker: zako only looks it up; it holds nothing.
/// </summary>
public class Pausable : MonoBehaviour {
}
