/*
 * Handles the menu's switches: Start has SoundManager play the score, ToggleMusic and ToggleSound
 * flip stored 0/1 preferences before calling SoundManager, and ShowFinishMenu reveals the finish
 * panel.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
	public const string PREFS_MUSIC = "music";
	public const string PREFS_SOUND = "sound";

	public static MenuManager Instance
	{
		get
		{
			if(myInstance == null)
				myInstance = FindObjectOfType(typeof(MenuManager)) as MenuManager;
			return myInstance;
		}
	}
	private static MenuManager myInstance = null;

	public GameObject finishMenu;

	void Start()
	{
		SoundManager.Instance.PlayBackGroundScore();
	}

	public void ShowFinishMenu()
	{
		finishMenu.SetActive(true);
	}

	public void ToggleMusic()
	{
		// A missing key counts as 0, so the first toggle stores 1 and the next stores 0.
		PlayerPrefs.SetInt(PREFS_MUSIC, 1 - PlayerPrefs.GetInt(PREFS_MUSIC, 0));
		SoundManager.Instance.PlayMusic();
		SoundManager.Instance.MenuButtonSound();
	}

	public void ToggleSound()
	{
		PlayerPrefs.SetInt(PREFS_SOUND, 1 - PlayerPrefs.GetInt(PREFS_SOUND, 0));
		SoundManager.Instance.MenuButtonSound();
	}
}
