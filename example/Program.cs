// The host's part, which Unity's editor and player do for the real game, and no more: it builds
// scene 0 (the splash) and scene 1 (the level) in code on the stand-in in stubs/, loads scene 0
// and plays on the stand-in's clock. Commands on standard input, a line each:
// "wait SECONDS" runs the clock that long; "pop COLOUR" clicks every live bubble of that colour.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	// The task's colours, in the order of the names that Zadanie gives them.
	public static readonly string[] imena = { "red", "yellow", "blue", "green", "cyan", "magenta", "white" };
	public static readonly Color[] cveta = { new Color (1f, 0f, 0f), new Color (1f, 1f, 0f), new Color (0f, 0f, 1f), new Color (0f, 1f, 0f), new Color (0f, 1f, 1f), new Color (1f, 0f, 1f), new Color (1f, 1f, 1f) };

	static void Main () {
		Zapusk ();
		string stroka;
		while ((stroka = Console.ReadLine ()) != null) {
			string[] slova = stroka.Split (' ');
			if (slova[0] == "wait") {
				Application.Run (float.Parse (slova[1], CultureInfo.InvariantCulture));
			}
			if (slova[0] == "pop") {
				Console.WriteLine ("popped " + Pop (slova[1]));
			}
		}
	}

	public static void Zapusk () {
		Application.scenes = new Action[] { Zastavka, Uroven };
		Application.LoadLevel (0);
	}

	public static int Pop (string imia) {
		int skolko = 0;
		foreach (GameObject puzyr in GameObject.FindGameObjectsWithTag ("Player")) {
			if (puzyr.GetComponent<SpriteRenderer> ().color == cveta[Array.IndexOf (imena, imia)]) {
				puzyr.SendMessage ("OnMouseDown");
				skolko++;
			}
		}
		return skolko;
	}

	static GameObject Nadpis (string imia, string text, bool vidna) {
		Text t = new GameObject (imia).AddComponent<Text> ();
		t.enabled = vidna;
		t.text = text;
		return t.gameObject;
	}

	static void Zastavka () {
		Zastawka z = new GameObject ("zastawka").AddComponent<Zastawka> ();
		z.anima = z.gameObject.AddComponent<Animator> ();
		z.anima.lengths["Zastavka"] = 1.5f;
		z.anima.Play ("Zastavka", 0);
		z.anima.enabled = false;
		z.nazvanie = Nadpis ("nazvanie", "Title", true);
		z.canv = new GameObject ("canv");
		z.canv.AddComponent<Image> ();
		z.cvet = new Color (0f, 0f, 0f, 0f);
		z.loading = Nadpis ("loading", "Loading...", false);
		z.neudal = new GameObject ("neudal");
		z.neudal.AddComponent<Neudal> ().enabled = false;
	}

	static void Uroven () {
		Schiotchik1 s = Nadpis ("timer", "", true).AddComponent<Schiotchik1> ();
		s.sec = 10;
		s.sp = 1;
		s.tumbler = 1;
		s.bunner = Nadpis ("bunner", "", false);
		s.bunner.AddComponent<Outline> ();
		s.bunner2 = Nadpis ("bunner2", "", false);
		s.ochki = new GameObject ("ochki");
		s.ochki.AddComponent<OchkiFrog> ();
		s.controller = new GameObject ("controller");
		s.controller.AddComponent<Levels> ().nomer = 1;
		s.audCam = new GameObject ("audCam").AddComponent<AudioSource> ();
		s.clipWin = new AudioClip { name = "win" };
		s.clipOchki = new AudioClip { name = "ochki" };
		s.clipLose = new AudioClip { name = "lose" };
		Zadanie z = Nadpis ("zadacha", "", false).AddComponent<Zadanie> ();
		z.cwet.AddRange (cveta);
		Spawn sp = new GameObject ("spawn").AddComponent<Spawn> ();
		sp.kollvo = 15;
		sp.frog = new GameObject ("frog");
		sp.frog.AddComponent<SpriteRenderer> ();
		sp.anim = sp.frog.AddComponent<Animator> ();
		sp.anim.defaultState = "Iddle";
		sp.anim.lengths["Hand_Up"] = 2.5f;
		sp.target = new GameObject ("target");
		sp.bubble = new GameObject ("bubble", false) { tag = "Player" };
		sp.bubble.AddComponent<SpriteRenderer> ();
		sp.bubble.AddComponent<Puzyr> ();
		sp.zadacha = z.gameObject;
		sp.timer = s.gameObject;
	}
}
