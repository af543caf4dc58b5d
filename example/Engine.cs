// Plays the engine's part for the game's scripts over the stand-in stubs/UnityEngine: it builds
// the scenes and wires the scripts' fields, calls their messages by name (Start, Update,
// OnTriggerEnter, OnClick, as Unity does), runs their coroutines and feeds taps, all from
// commands typed one a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using UnityEngine;

public class Engine {
	public string scene;
	public readonly List<GameObject> objects = new List<GameObject> ();
	// Each WaitForSeconds of a coroutine adds here; it is slept through only in real time.
	public float secondsWaited;
	public bool realTime = true;

	public static void Main () {
		new Engine ().Run (Console.In);
	}

	/// <summary>
	/// Starts in MainMenu and carries out each line of the input until it ends or the game quits,
	/// printing the scene after each.
	/// </summary>
	public void Run (TextReader input) {
		Load ("MainMenu");
		Console.WriteLine (Status ());
		string line;
		while (!Application.quitRequested && (line = input.ReadLine ()) != null) {
			Command (line);
			Console.WriteLine (Status ());
		}
	}

	public void Command (string line) {
		string[] words = line.Trim ().Split (new char[] { ' ' }, 2);
		string argument = words.Length > 1 ? words[1].Trim () : "";
		if (words[0] == "tap") Tap (argument);
		else if (words[0] == "enter") Enter (argument);
		else if (words[0] == "load") Load (argument);
		else if (words[0] == "reset") Begin (Behaviours (Add ("DeleteAllPrefs").AddComponent<DeleteAllPrefs> ().gameObject));
		else if (words[0] != "") Console.WriteLine ("Unknown command: " + line + " (tap NAME, enter TAG, reset, load NAME)");
	}

	public void Load (string name) {
		if (!IsScene (name)) {
			Console.WriteLine ("No scene named " + name);
			return;
		}
		scene = Application.loadedLevelName = name;
		objects.Clear ();
		Physics.colliders.Clear ();
		if (name == "MainMenu") BuildMainMenu ();
		else if (name == "Lv_1") Add ("Goal").AddComponent<Level1_Unlocker> ();
		else if (name == "Lv_2") Add ("Goal").AddComponent<Level2_Unlocker> ();
		else if (name == "Lv_3") Add ("Goal").AddComponent<Level3_Unlocker> ();
		Begin (Behaviours (objects.ToArray ()));
		Frame ();
	}

	static bool IsScene (string name) {
		for (int n = 1; n <= 18; n++) {
			if (name == "Lv_" + n) return true;
		}
		return name == "MainMenu";
	}

	// Each stage is laid out locked, at its place on a grid 10 units in front of the camera; the
	// buttons lie around it.
	void BuildMainMenu () {
		MenuLevelLock menu = Add ("Menu").AddComponent<MenuLevelLock> ();
		for (int n = 1; n <= 18; n++) {
			Wire (menu, "level" + n + "Aberto", Add ("Level" + n + "Aberto")).active = false;
			Wire (menu, "level" + n + "Fechado", Add ("Level" + n + "Fechado"));
			Wire (menu, "level" + n + "Collider", AddCollider ("Level" + n + "Collider", (n - 1) % 6 * 2, (n - 1) / 6 * 2)).active = false;
		}
		GameObject pages = Add ("Paginas");
		pages.AddComponent<Passar_Menu> ();
		pages.AddComponent<Animation> ();
		pages.AddComponent<AudioSource> ();
		AddCollider ("Pra_Frente_Menu_1_Collider", 12, 0);
		AddCollider ("Pra_Traz_Menu_2_Collider", -2, 0);
		AddCollider ("Ir", 0, -2).AddComponent<Propaganda> ();
		AddCollider ("Quit", 2, -2).AddComponent<quit> ();
	}

	static GameObject Wire (MonoBehaviour behaviour, string field, GameObject value) {
		behaviour.GetType ().GetField (field).SetValue (behaviour, value);
		return value;
	}

	GameObject Add (string name) {
		GameObject gameObject = new GameObject (name);
		objects.Add (gameObject);
		return gameObject;
	}

	GameObject AddCollider (string name, float x, float y) {
		Collider collider = Add (name).AddComponent<Collider> ();
		collider.center = new Vector3 (x, y, 10);
		Physics.colliders.Add (collider);
		return collider.gameObject;
	}

	public GameObject Find (string name) {
		foreach (GameObject gameObject in objects) {
			if (gameObject.name == name) return gameObject;
		}
		return null;
	}

	static List<MonoBehaviour> Behaviours (params GameObject[] holders) {
		List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		foreach (GameObject gameObject in holders) {
			foreach (Component component in gameObject.components) {
				if (component is MonoBehaviour) behaviours.Add ((MonoBehaviour)component);
			}
		}
		return behaviours;
	}

	void Begin (List<MonoBehaviour> behaviours) {
		Send (behaviours, "Start");
	}

	/// <summary>
	/// Calls the message, public or private, on each behaviour that has it, and runs what it
	/// returns as a coroutine. Answers how many behaviours had it.
	/// </summary>
	int Send (List<MonoBehaviour> behaviours, string message, params object[] arguments) {
		int answered = 0;
		foreach (MonoBehaviour behaviour in behaviours) {
			MethodInfo method = behaviour.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) continue;
			answered++;
			IEnumerator routine = method.Invoke (behaviour, arguments) as IEnumerator;
			while (routine != null && routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if (wait == null) continue;
				secondsWaited += wait.seconds;
				if (realTime) Thread.Sleep ((int)(wait.seconds * 1000));
			}
		}
		return answered;
	}

	/// <summary>
	/// One frame: Update on every behaviour, then OnClick on the behaviours of the object under a
	/// pointer that went down, as the UI camera sends it; a level asked for loads at its end.
	/// </summary>
	public void Frame () {
		Send (Behaviours (objects.ToArray ()), "Update");
		RaycastHit hit;
		if (Input.mouseButton0Down && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit, 1000)) {
			Send (Behaviours (hit.collider.gameObject), "OnClick");
		}
		Input.mouseButton0Down = false;
		LoadRequestedLevel ();
	}

	void LoadRequestedLevel () {
		if (!Application.levelRequested) return;
		Application.levelRequested = false;
		Load (Application.loadedLevelName);
	}

	public void Tap (string name) {
		GameObject target = Find (name);
		if (target == null || target.GetComponent<Collider> () == null) {
			Console.WriteLine ("Nothing to tap named " + name + " in " + scene);
			return;
		}
		// The camera stands at the origin, so the screen point of the centre is its x and y.
		Input.mousePosition = target.GetComponent<Collider> ().center;
		Input.mouseButton0Down = true;
		Frame ();
	}

	public void Enter (string tag) {
		GameObject other = new GameObject (tag);
		other.tag = tag;
		if (Send (Behaviours (objects.ToArray ()), "OnTriggerEnter", other.AddComponent<Collider> ()) == 0) {
			Console.WriteLine (scene + " has no goal trigger");
		}
		LoadRequestedLevel ();
	}

	public string Status () {
		if (scene != "MainMenu") return scene;
		string status = "MainMenu open:";
		for (int n = 1; n <= 18; n++) {
			if (Find ("Level" + n + "Aberto").active) status += " " + n;
		}
		return status;
	}
}
