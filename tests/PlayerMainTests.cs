/*
 * Drives PlayerMain through the Example host: each test rebuilds the scene with buildScene, feeds
 * command lines to play and checks the summary line or fields it returns. PlayerPrefs lives in a
 * static store, so the score tests set HighScore first.
 */
using UnityEngine;
using Xunit;
using static Example;

public class PlayerMainTests
{
	[Fact]
	public void StartShowsPlayerOnlyAfterButton ()
	{
		buildScene (0);
		Assert.Equal ("IDLE 0, sprite False, board 0, best ", play (""));
		Assert.Equal ("IDLE 0, sprite True, board 0, best ", play ("start"));
		Assert.True (player.startGame.gameObject.destroyed);
	}

	[Fact]
	public void AnimationFollowsState ()
	{
		buildScene (0);
		Assert.StartsWith ("IDLE 0,", play ("hit coin"));
		Assert.StartsWith ("HURT 3,", play ("hit enemy_sprite"));
		Assert.StartsWith ("IDLE 0,", play ("idle"));
		string[] states = { "PRE_ATTACK 1", "ATTACK 2", "HURT 3", "DEAD 0", "IDLE 0" };
		foreach (string state in states)
			Assert.StartsWith (state + ",", play ("state " + state.Split (' ')[0]));
	}

	[Fact]
	public void GameOverShowsBestScore ()
	{
		PlayerPrefs.SetInt ("HighScore", 9);
		buildScene (0);
		play ("score 3");
		play ("score 4");
		Assert.Equal ("7", player.scoreText.text);
		// Scores 3 and 4 total 7, below the stored 9, so the board shows 9.
		Assert.Equal ("DEAD 0, sprite False, board 1, best <b>9</b>", play ("over"));
		Assert.False (player.getIsPlaying ());
		Assert.Same (player.deadSound, player.GetComponent<AudioSource> ().played);
		play ("score 5");
		Assert.EndsWith ("best <b>12</b>", play ("over"));
		Assert.Equal (3, player.scoreText.transform.localScale.x, 4);
	}

	[Fact]
	public void RestartLoadsFreshScene ()
	{
		PlayerPrefs.SetInt ("HighScore", 0);
		buildScene (0);
		play ("score 5");
		play ("over");
		// Restart reloads through the loader hook, so the score starts over from 0 while the best
		// of 5 stays in PlayerPrefs.
		Assert.Equal ("IDLE 0, sprite False, board 0, best ", play ("restart"));
		play ("score 2");
		Assert.Equal ("2", player.scoreText.text);
		Assert.EndsWith ("best <b>5</b>", play ("over"));
	}
}
