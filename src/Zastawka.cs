/*
 * Plays a splash screen. After 2 s it enables the Animator, and 0.5 s later it hides the nazvanie
 * text. From 3.7 s, Sumrak fades in canv's Image every 0.03 s once the animator leaves the
 * "Zastavka" state. When alpha passes 0.99, it shows the loading text and loads scene 1. If
 * "Knopka" has never been stored, the Neudal component is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Zastawka : MonoBehaviour {
	public GameObject nazvanie;
	public GameObject canv;
	public Color cvet;
	public Animator anima;
	public GameObject loading;
	public GameObject neudal;

	// Use this for initialization
	void Start () {
		StartCoroutine (Privet ());
		InvokeRepeating ("Sumrak", 3.7f, 0.03f);
		if (!PlayerPrefs.HasKey ("Knopka")) {
			neudal.GetComponent<Neudal> ().enabled = true;
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Privet(){
		yield return new WaitForSeconds (2f);
		GetComponent<Animator> ().enabled = true;
		yield return new WaitForSeconds (0.5f);
		nazvanie.GetComponent<Text> ().enabled = false;
	}

	void Sumrak(){
		if (anima.GetCurrentAnimatorStateInfo(0).IsName("Zastavka") == false) {
			canv.GetComponent<Image> ().color = cvet;
			// The image gets the color before the increment, so it lags one step. With
			// fixedDeltaTime 0.02, alpha rises 0.03 per call, about 34 calls from zero.
			cvet.a += Time.fixedDeltaTime * 1.5f;
		}
		if (canv.GetComponent<Image>().color.a>0.99f) {
			loading.GetComponent<Text>().enabled = true;
			Application.LoadLevel (1);
			CancelInvoke ("Sumrak");
		}
	}
}
