/*
 * While GameManager reports RUNNING, the sprite sinks by downSpeed each frame until LOWER_END, and
 * each mouse release lifts it by upSpeed with a sound. Passing HIGHER_END plays the eat animation
 * and win sound, calls Gameover, and shows the finish menu two seconds later. In READY a release
 * starts the game, and RestartKid returns the sprite to the position saved in Start.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(AudioSource))]
public class Motion: MonoBehaviour 
{
	public float upSpeed;
	public float downSpeed = 1f;
	private tk2dSpriteAnimator anim;
	private Vector2 pos;
	public float LOWER_END = -12.5f;
	public float HIGHER_END = 12f;
	public ParticleSystem fart;
	public AudioClip fartSound;
	
	bool gameRunning = true;

	void Start () {
		anim = GetComponent<tk2dSpriteAnimator> ();
		// Saved once so RestartKid can put the sprite back here.
		pos = transform.position;
	}
	
	void Update () {
		switch(GameManager.Instance.gamestate)
		{
			case GameManager.GameStates.READY:
				GameReadyCode();
				break;
			case GameManager.GameStates.RUNNING:
				gameRunningCode();
				break;
		}
	}

	IEnumerator GameOverSequence()
	{
		anim.Play("eat");
		SoundManager.Instance.PlayGameWinSound();
		GameManager.Instance.Gameover();
		yield return new WaitForSeconds(2);
		MenuManager.Instance.ShowFinishMenu();
	}

	public void RestartKid()
	{
		anim.Play ("climb");
		transform.position = pos;
	}
	
	void gameRunningCode(){
		if(transform.position.y > LOWER_END)
		{
			Vector2 position = transform.position;
			// The step is per frame with no deltaTime, so the sink rate follows the frame rate.
			position.y -= downSpeed;
			transform.position = position;			
		}

		if(transform.position.y > HIGHER_END){
			StartCoroutine("GameOverSequence");
		}

		if(Input.GetMouseButtonUp(0))
		{
			Vector2 position = transform.position;
			position.y += upSpeed;
			transform.position = position;
			SoundManager.Instance.PlayFartSounds();
		}
	}

	void GameReadyCode()
	{
		if(Input.GetMouseButtonUp(0)){
			GameManager.Instance.StartGame();
		}
	}
}
