using System.Collections.Generic;
using UnityEngine;

public class Puzyr : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Paints the bubble with a random colour out of the task's list.
		List<Color> cwet = FindObjectOfType<Zadanie> ().cwet;
		GetComponent<SpriteRenderer> ().color = cwet[Random.Range (0, cwet.Count)];
	}

	// A click pops the bubble; one of the task's colour adds a point.
	void OnMouseDown () {
		if (GetComponent<SpriteRenderer> ().color == FindObjectOfType<Zadanie> ().target) {
			FindObjectOfType<OchkiFrog> ().schiot++;
		}
		Destroy (gameObject);
	}
}
