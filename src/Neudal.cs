using UnityEngine;

public class Neudal : MonoBehaviour {

	// Keeps its object across level loads (не удалять).
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
}
