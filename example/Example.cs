// An example host for PlayerMain: builds the scene and plays each input line as a frame.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Example
{
	public static PlayerMain player;

	/// <summary>
	/// Builds the scene once, then plays each standard input line as one frame and prints its
	/// summary until input ends.
	/// </summary>
	public static void Main ()
	{
		buildScene (0);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine (play (line));
	}

	public static void buildScene (int buildIndex)
	{
		// Hooks the stub SceneManager to this method, so a scene load requested during play
		// rebuilds every object below and replaces player.
		SceneManager.loader = buildScene;
		player = new GameObject ().GetComponent<PlayerMain> ();
		player.scoreText = new GameObject ().GetComponent<Text> ();
		player.highScore = new GameObject ().GetComponent<Text> ();
		player.highScoreImg = new GameObject ().GetComponent<Image> ();
		player.highScoreCanvas = new GameObject ().GetComponent<CanvasGroup> ();
		player.startGame = new GameObject ().GetComponent<Button> ();
		player.deadSound = new AudioClip ();
		send ("Start");
	}

	static void send (string message, params object[] args)
	{
		// Only non-public instance methods are found, so a public or missing name makes GetMethod
		// return null and Invoke throw; args become the call's parameters.
		typeof (PlayerMain).GetMethod (message, BindingFlags.NonPublic | BindingFlags.Instance).Invoke (player, args);
	}

	public static string play (string line)
	{
		// The first word picks the action and the second is its argument; an empty or unknown line
		// only runs Update.
		string[] words = line.Split (' ');
		switch (words[0]) {
		case "start":
			player.startGameAct ();
			break;
		case "hit":
			send ("OnTriggerEnter2D", new GameObject { tag = words[1] }.GetComponent<Collider2D> ());
			break;
		case "state":
			// The name must match a PlayerStates member exactly, as in "state ATTACK", or
			// Enum.Parse throws.
			player.currentPlayerState = Enum.Parse<PlayerMain.PlayerStates> (words[1]);
			break;
		case "idle":
			player.backToIdle ();
			break;
		case "score":
			player.updateScore (int.Parse (words[1]));
			break;
		case "over":
			player.showScoreBoard ();
			break;
		case "restart":
			player.restartGame ();
			break;
		}
		send ("Update");
		return string.Format ("{0} {1}, sprite {2}, board {3}, best {4}", player.currentPlayerState,
			player.GetComponent<Animator> ().GetInteger ("playerState"), player.GetComponent<SpriteRenderer> ().enabled,
			player.highScoreCanvas.alpha, player.highScore.text);
	}
}
