using UnityEngine;

public class Levels : MonoBehaviour {
	/// <summary>
	/// Unity serializes this public field; a value set in the Inspector replaces the default 0.
	/// </summary>
	public int nomer;//Номер уровня
}
