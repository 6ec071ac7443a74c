/*
 * Spawns bubbles in bursts of three in time with an animation, until count equals kollvo. InstProv
 * runs every 6 s and starts Inst repeating every 5.335 s. It does so only while count is below
 * kollvo, the animator is in "Iddle", and Inst is not already scheduled. Each Inst plays "Hand_Up"
 * and runs Blowing. Update cancels Inst once the limit is reached. When count is 12, Inst shows
 * the zadacha text for 5 s and starts the timer's countdown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spawn : MonoBehaviour {
	public GameObject bubble;
	public GameObject target;
	public int count;
	public Animator anim;
	public GameObject frog;
	public Sprite cel;
	public GameObject zadacha;
	public GameObject timer;
	public int kollvo; 



	// Use this for initialization
	void Start () {
		anim.Play ("Iddle", 0);
		frog.GetComponent<SpriteRenderer>();
		// Every six seconds, starts the repeating Inst if it isn't running yet.
		InvokeRepeating ("InstProv", 0f, 6f);
	}

	// Update is called once per frame
	void Update () {
		if (count == kollvo) {
			CancelInvoke ("Inst");
		}
	}

	public void Inst(){
		if (anim.GetCurrentAnimatorStateInfo(0).IsName("Iddle")) {
			anim.Play ("Hand_Up", 0);
			StartCoroutine (Blowing ());
		}
		// This check runs on every Inst call, whatever the animator state.
		if (count == 12) {
			zadacha.GetComponent<Text> ().enabled = true;
			StartCoroutine (Vykl ());
			timer.GetComponent<Schiotchik1>().Vkl();
		
		}
	}

	IEnumerator Blowing(){
		// The first bubble waits 1.067 s, then the next two follow 0.25 s apart. Count rises by
		// three per burst.
		yield return new WaitForSeconds (1.067f);
		// Each bubble spawns at the target's x and y, at a random depth within 5 units of the
		// target's z.
		Instantiate (bubble, new Vector3 (target.transform.position.x, target.transform.position.y, Random.Range (target.transform.position.z + 5f, target.transform.position.z - 5f)), Quaternion.identity);
		count++;
		if (timer.GetComponent<Schiotchik1> ().tumbler == 1) {
			timer.GetComponent<Schiotchik1> ().tumbler = 0;
		}
		yield return new WaitForSeconds (0.25f);
		Instantiate (bubble, new Vector3 (target.transform.position.x, target.transform.position.y, Random.Range (target.transform.position.z + 5f, target.transform.position.z - 5f)), Quaternion.identity);
		count++;
		yield return new WaitForSeconds (0.25f);
		Instantiate (bubble, new Vector3 (target.transform.position.x, target.transform.position.y, Random.Range (target.transform.position.z + 5f, target.transform.position.z - 5f)), Quaternion.identity);
		count++;
	}

	IEnumerator Vykl(){
		yield return new WaitForSeconds (5f);
		zadacha.GetComponent<Text> ().enabled = false;
	}

	void InstProv(){
		if (count < kollvo) {
			if (anim.GetCurrentAnimatorStateInfo (0).IsName ("Iddle") && !IsInvoking ("Inst")) {
				InvokeRepeating ("Inst", 0f, 5.335f);
			} 
		}
	}



}
