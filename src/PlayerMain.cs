/*
 * Tracks the player sprite's state, score and end-of-game score board. Start hides the sprite and
 * board, and startGameAct removes the start button and shows the sprite. Each frame, Update copies
 * the state enum into the animator's "playerState" integer. Enemy triggers set HURT, and
 * backToIdle returns the state to IDLE. updateScore adds to and shows the score. showScoreBoard
 * saves a new best to PlayerPrefs, marks the player DEAD and fades in the board, and restartGame
 * then reloads the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PlayerMain : MonoBehaviour
{

	/**
    @ Main controler script of player, it contains player's state, score ...
    **/
	public enum PlayerStates
	{
		IDLE,
		PRE_ATTACK,
		ATTACK,
		HURT,
		DEAD
	}

	/// <summary>
	/// Running total kept by updateScore; it restarts at zero because restartGame reloads the whole
	/// scene.
	/// </summary>
	private int playerScore;
	public PlayerStates currentPlayerState;
	private Animator animator;
	public Text scoreText;
	public Text highScore;
	public Image highScoreImg;
	public CanvasGroup highScoreCanvas;
	public Button startGame;
	public bool isStarted;
	private AudioSource audioSource;
	public AudioClip deadSound;

	/// <summary>
	/// Set once showScoreBoard runs, so repeat calls never start a second scaling coroutine.
	/// </summary>
	public bool isShowBoard;

	// Use this for initialization
	void Start ()
	{
		isShowBoard = false;
		audioSource = GetComponent<AudioSource> ();
		isStarted = false;
		currentPlayerState = PlayerStates.IDLE;
		animator = GetComponent<Animator> ();

		//Hide score board  first time load
		highScoreCanvas.alpha = 0;
		highScore.GetComponent<CanvasRenderer> ().SetAlpha (0);
		highScoreImg.GetComponent<CanvasRenderer> ().SetAlpha (0);

		highScoreCanvas.blocksRaycasts = true;

		//Hide character
		gameObject.GetComponent<SpriteRenderer> ().enabled = false;
	}

	// Update is called once per frame
	void Update ()
	{
		// DEAD has no case of its own, so it falls to default and sends 0, the same value as IDLE.
		switch (currentPlayerState) {
		case PlayerStates.IDLE:
			animator.SetInteger ("playerState", 0);
			break;
		case PlayerStates.PRE_ATTACK:
			animator.SetInteger ("playerState", 1);
			break;
		case PlayerStates.ATTACK:
			animator.SetInteger ("playerState", 2);
			break;
		case PlayerStates.HURT:
			animator.SetInteger ("playerState", 3);
			break;
		default:
			animator.SetInteger ("playerState", 0);
			break;
		}
	}

	public void backToIdle(){
		currentPlayerState = PlayerStates.IDLE;
		Debug.Log ("BACKED TO IDLE");
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "enemy_sprite") {
			currentPlayerState = PlayerStates.HURT;
		}

	}

	public void updateScore(int score){
		playerScore += score;
		scoreText.text = string.Empty + playerScore;
		Debug.Log ("Player score: "+playerScore);
	}

	public void showScoreBoard(){
		// The stored best defaults to 0 when no "HighScore" key exists yet, so any positive first
		// score is saved.
		int high = PlayerPrefs.GetInt("HighScore", 0);
		if (playerScore > high) {
			high = playerScore;
			PlayerPrefs.SetInt("HighScore", high);
		}
		audioSource.PlayOneShot (deadSound);
		currentPlayerState = PlayerStates.DEAD;
		highScoreCanvas.alpha = 1;
		if (!isShowBoard) {
			StartCoroutine (scaleObject ());
			isShowBoard = true;
		}
		highScoreCanvas.blocksRaycasts = false;
		highScore.text = "<b>"+high+"</b>";
		highScore.CrossFadeAlpha (1, 2f, true);
		highScoreImg.CrossFadeAlpha (1, 2f, true);
		GetComponent<BoxCollider2D> ().enabled = false;
		GetComponent<SpriteRenderer> ().enabled = false;
			
	}

	/// <summary>
	/// Runs ten steps 0.1 s apart, about one second in all; with a starting x scale of 1, x ends at
	/// 3 and y grows by 1, while the text moves down 100 units.
	/// </summary>
	IEnumerator scaleObject(){
		int scaleTime = 0;
		float firstX = scoreText.transform.localScale.x;
		while (scaleTime < 10) {
			scoreText.transform.position += new Vector3 (0, -10, 0);
			scoreText.transform.localScale += new Vector3(firstX/5, firstX/10, 0);
			scaleTime++;
			yield return new WaitForSeconds (.1f);
		}
	}

	public bool getIsPlaying(){
		// Every state except DEAD counts as playing, HURT included.
		return (currentPlayerState != PlayerStates.DEAD);
	}

	public void restartGame(){
		SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex);
	}

	public void startGameAct(){
		Destroy (startGame.gameObject);
		this.isStarted = true;
		gameObject.GetComponent<SpriteRenderer> ().enabled = true;
	}

}
