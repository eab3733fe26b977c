/*
 * Plays the example scene under xUnit. Each test reloads scene 0 through the same Game.Build that
 * the host uses, feeds input lines to Game.Frame and reads state back by tag. All engine state is
 * static, so a fresh load is what keeps one test from seeing another's objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests {
	/// <summary>
	/// The position the ball is expected to reach after touching spc or holding I, O and P
	/// together. It is compared by exact field equality.
	/// </summary>
	static Vector3 target = new Vector3 (36.2f, 0f, 11.1f);

	/// <summary>
	/// Reloads on every call, so a second Play in the same test starts over. It returns the Player
	/// built by this load.
	/// </summary>
	static PlayerController Play (params string[] lines) {
		SceneManager.builds[0] = Game.Build;
		SceneManager.LoadScene (0);
		foreach (string line in lines) Game.Frame (line);
		return Game.Find ("Player").GetComponent<PlayerController> ();
	}

	/// <summary>
	/// Found afresh each time, since any reload replaces the ball.
	/// </summary>
	static Rigidbody Ball () { return Game.Find ("Player").GetComponent<Rigidbody> (); }

	[Fact]
	public void KeysRollTheBallAndTheCameraKeepsItsOffset () {
		// The "3" is dropped because no KeyCode has that name.
		Play ("W D", "W D", "A S 3");
		Assert.Equal (new Vector3 (0.4f, 0f, 0.4f), Ball ().position);
		Assert.Equal (Ball ().position + new Vector3 (0f, 10f, -10f), Game.Find ("MainCamera").transform.position);
	}

	[Fact]
	public void SpawnerCopiesThePickupNineTimesAlongTheFarEdge () {
		Play ();
		// An exact z of 38 picks out the spawned copies and leaves out the original pickup at z
		// 19.
		List<GameObject> copies = GameObject.sceneObjects.FindAll (item => item.transform.position.z == 38f);
		Assert.Equal (9, copies.Count);
		foreach (GameObject copy in copies) Assert.InRange (copy.transform.position.x, 0.5f, 38f);
	}

	[Fact]
	public void CountsPickupsAndWinsOnlyAtTen () {
		PlayerController player = Play ();
		// Each frame hits the first active Collectable that Find reaches. This can be a spawned
		// copy, since Instantiate copies the tag.
		for (int i = 0; i < 9; i++) Game.Frame ("Collectable");
		Assert.Equal ("", player.winText.text);
		Game.Frame ("Collectable");
		Assert.Equal ("Pebble Works 10", player.countText.text);
		Assert.Equal ("You Win!", player.winText.text);
	}

	[Fact]
	public void RicochetReversesAndScalesVelocity () {
		Play ("D", "D", "D", "D", "D");
		Assert.Equal (new Vector3 (5f, 0f, 0f), Ball ().velocity);
		GameObject pad = new GameObject ();
		pad.AddComponent<Ricochet> ().bounciness = 0.5f;
		pad.SendMessage ("Start");
		Game.Frame ("Ricochet");
		Assert.Equal (new Vector3 (-4f, 0f, 0f), Ball ().velocity);
	}

	[Fact]
	public void DeathSendsTheBallBackToTheOriginAndClearsTheQuote () {
		PlayerController player = Play ("D", "Glasses", "W", "Death");
		Assert.Equal (Vector3.zero, Ball ().position);
		Assert.Equal (Vector3.zero, Ball ().velocity);
		Assert.Equal ("", player.mohaText.text);
	}

	[Fact]
	public void GlassesAndSpcStopTheBallWithAQuote () {
		StringWriter output = new StringWriter ();
		// The stub AudioSource writes to Console, so output is captured to check the clip and
		// volume.
		Console.SetOut (output);
		PlayerController player = Play ("W D", "Glasses");
		Assert.Equal (Vector3.zero, Ball ().velocity);
		Assert.NotEmpty (player.mohaText.text);
		Assert.Contains ("Playing glasses at volume 1", output.ToString ());
		Assert.NotEqual (target, Ball ().position);
		Play ("W D", "spc");
		Assert.Equal (target, Ball ().position);
	}

	[Fact]
	public void CheatNeedsIOAndPTogether () {
		// Keys last one line only, so no pair ever adds up to all three.
		Play ("I O", "O P", "I P");
		Assert.Equal (Vector3.zero, Ball ().position);
		Game.Frame ("I O P");
		Assert.Equal (target, Ball ().position);
	}

	[Fact]
	public void RStartsTheLevelOver () {
		PlayerController player = Play ("D", "Collectable", "R");
		Assert.Equal (Vector3.zero, Ball ().position);
		Assert.Equal ("Pebble Works 0", player.countText.text);
	}

	[Fact]
	public void PickupsSpin () {
		// One frame whose single empty word names no key and no tag, so only the messages run.
		// Play() with no lines would run no frame at all.
		Play ("");
		Assert.NotEqual (Vector3.zero, Game.Find ("Collectable").transform.eulerAngles);
	}
}
