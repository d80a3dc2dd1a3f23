/*
 * Tracks the game's phase, READY until StartGame sets RUNNING and Gameover sets GAMEOVER; Instance
 * caches the first GameManager found and searches again once a level load destroys it.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public enum GameStates { READY, RUNNING, GAMEOVER }

	public static GameManager Instance
	{
		get
		{
			if(myInstance == null)
				myInstance = FindObjectOfType(typeof(GameManager)) as GameManager;
			return myInstance;
		}
	}
	private static GameManager myInstance = null;

	public GameStates gamestate = GameStates.READY;

	public void StartGame()
	{
		gamestate = GameStates.RUNNING;
	}

	public void Gameover()
	{
		gamestate = GameStates.GAMEOVER;
	}
}
