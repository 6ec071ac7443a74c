using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

// The game's jobs, played through the start's own scenes on the stand-in. The level loads about
// 4.76 s after the start; the task shows about 21.4 s later and the countdown starts 2 s after that.
public class GameTests {
	// Starts the game from a saved total of 40, with or without the "Knopka" key, and plays on.
	static void Zapusk (bool knopka, float seconds) {
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetInt ("Score", 40);
		if (knopka) {
			PlayerPrefs.SetString ("Knopka", string.Empty);
		}
		Program.Zapusk ();
		Application.Run (seconds);
	}

	static void AssertLevelReloaded (Spawn old) {
		Assert.False (old);
		Assert.NotNull (Object.FindObjectOfType<Spawn> ());
	}

	// Paints the first bubble with the task's colour when withPoints, and every other one with
	// another colour, then clicks them all.
	static void PopAll (bool withPoints) {
		Color target = Object.FindObjectOfType<Zadanie> ().target;
		GameObject[] puzyri = GameObject.FindGameObjectsWithTag ("Player");
		foreach (GameObject p in puzyri) {
			p.GetComponent<SpriteRenderer> ().color = withPoints && p == puzyri[0] ? target : Program.cveta.First (c => c != target);
		}
		foreach (GameObject p in puzyri) {
			p.SendMessage ("OnMouseDown");
		}
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void ZastawkaHidesTheTitleAndLoadsTheLevel (bool knopka) {
		Zapusk (knopka, 1f);
		Zastawka z = Object.FindObjectOfType<Zastawka> ();
		Application.Run (4f);
		Assert.False (z.nazvanie.GetComponent<Text> ().enabled);
		Assert.True (z.loading.GetComponent<Text> ().enabled);
		Assert.NotNull (Object.FindObjectOfType<Spawn> ());
		// Until the first win Neudal is enabled, and its object outlives the load.
		Assert.Equal (!knopka, z.neudal && z.neudal.GetComponent<Neudal> ().enabled);
	}

	[Fact]
	public void ZadanieNamesTheColourItShows () {
		Zapusk (false, 5f);
		HashSet<string> imena = new HashSet<string> ();
		for (int i = 0; i < 300 && imena.Count < Program.imena.Length; i++) {
			Zadanie z = Object.FindObjectOfType<Zadanie> ();
			Assert.Equal ("Pop only " + z.nazvanie + " bubbles!", z.GetComponent<Text> ().text);
			Assert.Equal (Program.cveta[Array.IndexOf (Program.imena, z.nazvanie)], z.GetComponent<Text> ().color);
			imena.Add (z.nazvanie);
			Application.LoadLevel (1);
			Application.Run (0.04f);
		}
		Assert.Equal (Program.imena.Length, imena.Count);
	}

	// A Hand_Up short enough to be over at InstProv's check must not start a second Inst.
	[Fact]
	public void SpawnBlowsKollvoBubblesAndShowsTheTaskAt12 () {
		Zapusk (false, 5f);
		Spawn s = Object.FindObjectOfType<Spawn> ();
		s.anim.lengths["Hand_Up"] = 1f;
		Text zadacha = s.zadacha.GetComponent<Text> ();
		Application.Run (20f);
		Assert.Equal (12, s.count);
		Assert.False (zadacha.enabled);
		Application.Run (3.5f);
		Assert.True (zadacha.enabled);
		Assert.Equal (9, s.timer.GetComponent<Schiotchik1> ().sec);
		Application.Run (5f);
		Assert.False (zadacha.enabled);
		Assert.Equal (s.kollvo, GameObject.FindGameObjectsWithTag ("Player").Length);
	}

	[Fact]
	public void PuzyrOfTheTaskColourAddsAPoint () {
		Zapusk (false, 7f);
		Color target = Object.FindObjectOfType<Zadanie> ().target;
		GameObject[] puzyri = GameObject.FindGameObjectsWithTag ("Player");
		puzyri[0].GetComponent<SpriteRenderer> ().color = target;
		puzyri[1].GetComponent<SpriteRenderer> ().color = Program.cveta.First (c => c != target);
		OchkiFrog ochki = Object.FindObjectOfType<OchkiFrog> ();
		puzyri[0].SendMessage ("OnMouseDown");
		Assert.Equal (1, ochki.schiot);
		puzyri[1].SendMessage ("OnMouseDown");
		Assert.Equal (1, ochki.schiot);
		Assert.False (puzyri[0]);
		Assert.False (puzyri[1]);
	}

	[Fact]
	public void Schiotchik1WinAddsTheRoundsPointsToTheSavedTotal () {
		Zapusk (false, 28f);
		Schiotchik1 t = Object.FindObjectOfType<Schiotchik1> ();
		Spawn s = Object.FindObjectOfType<Spawn> ();
		PopAll (true);
		Application.Run (1.5f);
		Assert.Equal ("You win!", t.bunner.GetComponent<Text> ().text);
		Application.Run (2f);
		Assert.Equal ("41", t.bunner2.GetComponent<Text> ().text);
		Assert.Equal (41, PlayerPrefs.GetInt ("Score", 0));
		Assert.True (PlayerPrefs.HasKey ("Knopka"));
		Application.Run (4f);
		AssertLevelReloaded (s);
	}

	[Fact]
	public void Schiotchik1LosesWhenTimeRunsOutWithBubblesLeft () {
		Zapusk (false, 39f);
		Schiotchik1 t = Object.FindObjectOfType<Schiotchik1> ();
		Spawn s = Object.FindObjectOfType<Spawn> ();
		Assert.Equal ("You lose!", t.bunner.GetComponent<Text> ().text);
		Assert.Equal (0, t.controller.GetComponent<Levels> ().nomer);
		Assert.False (t.audCam);
		Application.Run (7f);
		AssertLevelReloaded (s);
	}

	[Fact]
	public void NoWinWithoutPoints () {
		Zapusk (false, 28f);
		Schiotchik1 t = Object.FindObjectOfType<Schiotchik1> ();
		PopAll (false);
		Application.Run (15f);
		Assert.Equal (string.Empty, t.bunner.GetComponent<Text> ().text);
		Assert.Equal (40, PlayerPrefs.GetInt ("Score", 0));
	}
}
