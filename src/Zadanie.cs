/*
 * Picks a random color from cwet, tints the Text with it, and writes "Pop only <name> bubbles!".
 * The name comes from which index the color matches. cwet needs at least seven entries, or the
 * index checks throw. If two entries are equal, the later index's name wins.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Zadanie : MonoBehaviour {
	public Color target;
	public string nazvanie;

	public List<Color> cwet=new  List<Color>(); 

	// Use this for initialization
	void Start () {
		target =cwet[Random.Range(0,cwet.Count)];
		GetComponent<Text> ().color = target;
		if (target == cwet [0]) {
			nazvanie = "red";
		}
		if (target == cwet [1]) {
			nazvanie = "yellow";
		}
		if (target == cwet [2]) {
			nazvanie = "blue";
		}
		if (target == cwet [3]) {
			nazvanie = "green";
		}
		if (target == cwet [4]) {
			nazvanie = "cyan";
		}
		if (target == cwet [5]) {
			nazvanie = "magenta";
		}
		if (target == cwet [6]) {
			nazvanie = "white";
		}
		GetComponent<Text> ().text = "Pop only "+nazvanie+" bubbles!";
	}

	// Update is called once per frame
	void Update () {

	}
}
