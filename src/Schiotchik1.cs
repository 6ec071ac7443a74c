/*
 * Runs the round timer shown in the attached Text and decides win or loss. Start shows sec, reads
 * the score from ochki and the stored "Score" total, then polls Zampdeit every 0.03 s. Vkl, called
 * by Spawn, starts the per-second countdown in Sekunda. Zampdeit stops the countdown and polling
 * once either outcome holds. Both outcomes show a banner, play a sound and load scene 1 after 7 s,
 * and a win also adds the round's points to the stored total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Schiotchik1 : MonoBehaviour {
	public int sec;//количество секунд
	public GameObject bunner;//Объясняет карсный результат
	public GameObject bunner2;//Обьясняет зелёный результат
	public GameObject ochki;//Очки игрока
	public GameObject controller;//Контроллер
	public int count;//Счётчик очков игрока
	public int leader;//Таблица лидеров
	public AudioSource audCam;
	public AudioClip clipWin;
	public AudioClip clipOchki;
	public AudioClip clipLose;
	public int sp;//Скорость показа надписи
	public int tumbler;//Задержка в появление результата после  спавна всех пузырей

	// Use this for initialization
	void Start () {
		GetComponent<Text>().text = sec.ToString();//конвертация int в string
		count = ochki.GetComponent<OchkiFrog> ().schiot;
		// If no "Score" key is stored yet, leader keeps its inspector value.
		leader = PlayerPrefs.GetInt ("Score", leader);
		InvokeRepeating("Zampdeit",0f,0.03f);
	}

	public void Vkl(){
		// The first tick comes 2 s after the call, then one every second.
		InvokeRepeating ("Sekunda", 2f, 1f);
	}

	/// <summary>
	/// The text shows sec before the decrement. For example, with sec = 10 it shows 10 and sec
	/// becomes 9. When sec reaches 0 while an object tagged "Player" exists, the controller's nomer
	/// drops by one. The next tick shows 0 and sets sec to -1, which Zampdeit treats as a loss.
	/// </summary>
	void Sekunda(){
		GetComponent<Text>().text = sec.ToString();//конвертация int в string
		sec--;
			if (sec == 0 && GameObject.FindGameObjectWithTag ("Player")) {
				controller.GetComponent<Levels> ().nomer--;
			}
	}

	void Zampdeit(){
		// A win needs no "Player"-tagged object left, a positive schiot, and tumbler at 0. Spawn
		// sets tumbler back to 0 after the first bubble of a burst.
		if (sec>=0 && GameObject.FindGameObjectWithTag("Player")==null && ochki.GetComponent<OchkiFrog> ().schiot > 0 && tumbler==0) {
			CancelInvoke ("Sekunda");
			StartCoroutine (Schiot());
			sp = 100;
			StartCoroutine (Zaderjka ());
			// Cancelling the polling here makes the coroutines start only once.
			CancelInvoke ("Zampdeit");
		}
			if (sec == -1 && GameObject.FindGameObjectWithTag ("Player")) {
				CancelInvoke ("Sekunda");
				bunner.GetComponent<Text>().text = "You lose!";
				bunner.GetComponent<Text>().color=Color.red;
				bunner.GetComponent<Outline>().effectColor=Color.red;
				bunner.GetComponent<Text>().enabled=true;
				audCam.PlayOneShot (clipLose, 1f);
				StartCoroutine (Zaderjka ());
				// The audio source is destroyed 0.6 s later.
				StartCoroutine (DeleteLose());
			CancelInvoke ("Zampdeit");
		}
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Schiot(){
		yield return new WaitForSeconds (sp);
		audCam.PlayOneShot (clipWin, 1f);
		bunner.GetComponent<Text>().text = "You win!";
		bunner.GetComponent<Text>().color=Color.red;
		bunner.GetComponent<Outline>().effectColor=Color.red;
		bunner.GetComponent<Text>().enabled=true;
		yield return new WaitForSeconds (2f);
		Summa ();
		audCam.PlayOneShot (clipOchki, 1f);
	}

	//Таблица лидирующих очков - количество собраных очков (склдывает)
	void Summa(){
		// Adds this round's points to the stored total and saves it. Setting "Knopka" creates that
		// key, which Zastawka checks on start.
		leader = leader + ochki.GetComponent<OchkiFrog> ().schiot;
		PlayerPrefs.SetInt ("Score",leader);
		PlayerPrefs.Save ();
		bunner2.GetComponent<Text> ().enabled = true;
		bunner2.GetComponent<Text> ().text = leader.ToString ();
		PlayerPrefs.SetString ("Knopka", string.Empty);
		PlayerPrefs.Save ();
	}

	IEnumerator Zaderjka(){
		yield return new WaitForSeconds (7f);
		// Loads the scene at build index 1.
		Application.LoadLevel (1);
	}

	IEnumerator DeleteLose(){
		yield return new WaitForSeconds (0.6f);
		Destroy (audCam);
	}

	IEnumerator VyklWin(){
		yield return new WaitForSeconds (2.3f);
		if (audCam.isPlaying == false) {
			Destroy (audCam);
		}
	}

}
