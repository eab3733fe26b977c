// The host: builds the scene, plays a frame a line of standard input, prints the state.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Drives the stubbed engine by hand. Main registers Build as scene 0 and loads it, then turns each
/// input line into one Frame. A Frame sets the held keys, sends FixedUpdate, moves the Player's
/// rigidbody by its velocity, fires trigger pairs for words that name tags, then sends Update and
/// LateUpdate. Every lookup goes by tag through the shared GameObject.sceneObjects list, so it
/// follows whatever the last scene load built.
/// </summary>
public class Game {
	static void Main () {
		SceneManager.builds[0] = Build;
		SceneManager.LoadScene (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			Frame (line);
			// The Player is looked up again after each frame instead of being kept, because a load
			// of scene 0 clears the object list and builds a new Player.
			PlayerController player = Find ("Player").GetComponent<PlayerController> ();
			Console.WriteLine (player.transform.position + " " + Find ("MainCamera").transform.position + " | " + player.countText.text + " | " + player.winText.text + " | " + player.mohaText.text);
		}
	}

	public static void Build () {
		GameObject ball = Place ("Player", 0f, 0f, 0f);
		ball.AddComponent<Rigidbody> ();
		PlayerController player = ball.AddComponent<PlayerController> ();
		player.speed = 10f;
		player.countText = new Text ();
		player.winText = new Text ();
		player.mohaText = new Text ();
		Place ("MainCamera", 0f, 10f, -10f).AddComponent<CameraController> ().player = ball;
		GameObject pickup = Place ("Collectable", 19f, 0.5f, 19f);
		pickup.AddComponent<Rotator> ();
		new GameObject ().AddComponent<Collectables> ().Collectable = pickup.transform;
		Place ("Ricochet", 10f, 0f, 0f).AddComponent<Ricochet> ().bounciness = 0.8f;
		Place ("Death", 0f, -5f, 0f);
		GameObject glasses = Place ("Glasses", 20f, 0f, 0f);
		glasses.AddComponent<AudioSource> ();
		PlayAudio playAudio = glasses.AddComponent<PlayAudio> ();
		playAudio.sd1 = new AudioClip { name = "glasses" };
		playAudio.volume = 1f;
		Place ("spc", 30f, 0f, 0f);
	}

	static GameObject Place (string tag, float x, float y, float z) {
		GameObject gameObject = new GameObject { tag = tag };
		gameObject.transform.position = new Vector3 (x, y, z);
		// Each placed object gets a Collider so that Frame has one to pass to OnTriggerEnter;
		// GetComponent gives null on an object without one.
		gameObject.AddComponent<Collider> ();
		return gameObject;
	}

	public static void Frame (string line) {
		string[] words = line.Split (' ');
		// Keys count as held for this line only. A word counts as a key only if it exactly names a
		// KeyCode member, so "3" or "w" is ignored.
		Input.held.Clear ();
		foreach (string word in words) {
			if (Enum.IsDefined (typeof (KeyCode), word)) Input.held.Add (Enum.Parse<KeyCode> (word));
		}
		Send ("FixedUpdate");
		Rigidbody ball = Find ("Player").GetComponent<Rigidbody> ();
		// The stub Rigidbody never moves itself, so the step is done here. With velocity (5, 0, 0)
		// and deltaTime 0.1, the ball moves 0.5 along x per frame.
		ball.position = ball.position + ball.velocity * Time.deltaTime;
		foreach (string word in words) {
			GameObject other = Find (word);
			if (other == null) continue;
			// Both sides get the contact, each given the other's collider. A repeated word
			// triggers again, on whatever Find returns at that moment.
			ball.gameObject.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
			other.SendMessage ("OnTriggerEnter", ball.GetComponent<Collider> ());
		}
		Send ("Update");
		// Sent after Update, so LateUpdate handlers see the positions this frame's Update left.
		Send ("LateUpdate");
	}

	static void Send (string message) {
		// Loops over a snapshot, because handlers may add objects or a scene load may clear the
		// list, and a List changed during foreach throws.
		foreach (GameObject gameObject in GameObject.sceneObjects.ToArray ()) {
			if (gameObject.activeSelf) gameObject.SendMessage (message);
		}
	}

	public static GameObject Find (string tag) {
		// Walks the live list in creation order and returns the first active match, or null if
		// there is none.
		foreach (GameObject gameObject in GameObject.sceneObjects) {
			if (gameObject.activeSelf && gameObject.CompareTag (tag)) return gameObject;
		}
		return null;
	}
}
