/*
 * Central audio player reached through a lazily cached static Instance. Awake adds a looping
 * AudioSource for background music, while one-shot effects go through the audio property. Each
 * play method reads a PlayerPrefs flag keyed by MenuManager and plays only when it equals 1, so a
 * missing key means silence. Fart clips also wait on a busy flag held for the clip's length, so
 * they never overlap.
 */
using UnityEngine;
using System.Collections;

public class SoundManager : MonoBehaviour 
{
	static int instances = 0;

	public static SoundManager Instance
	{
		get
		{
			// Falls back to a scene search when Start has not stored an instance yet, and the
			// result is still null if none exists.
			if(myInstance == null)
				myInstance = FindObjectOfType(typeof(SoundManager)) as SoundManager;
			return myInstance;
		}
	}
	private static SoundManager myInstance = null;


	public AudioClip backgroundScore;
	public AudioClip[] fartSounds;
	
	private static AudioSource audi;
	
	public AudioClip menufartSound;

	public AudioClip yaySound;
	
	
	// Use this for initialization
	void Awake () 
	{	
		audi = gameObject.AddComponent<AudioSource>();
		audi.loop = true;
		audi.minDistance = 100;
	}

	void Start()
	{
		// Counts every started instance. Only the first one becomes myInstance, and later ones
		// only log a warning.
		instances++;
		
		if(instances > 1)
		{
			Debug.Log("Warning: There are more than one Sound Manager at the level");
			
		}
		else
		{
			myInstance = this;
		}
	}
	
	public void PlayBackGroundScore()
	{
		if(audi == null)
			print("fuck unity");
		audi.clip = backgroundScore;
		audi.minDistance = 100;
		PlayMusic();
	}
	
	public void PlayMusic()
	{
		bool shouldPlay = PlayerPrefs.GetInt(MenuManager.PREFS_MUSIC,0) == 1 ? true : false;
		if(shouldPlay){
			// Skips Play when music is already playing, so the track does not restart.
			if(!audi.isPlaying)
				audi.Play();
		}
		else
		{
			audi.Pause();
		}
	}

	public void MenuButtonSound(){
		bool shouldPlay = PlayerPrefs.GetInt(MenuManager.PREFS_SOUND,0) == 1 ? true : false;
		if(shouldPlay)
		{			
			audio.PlayOneShot(menufartSound);
		}
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
	
	public void PlayFartSounds()
	{
		bool shouldPlay = PlayerPrefs.GetInt(MenuManager.PREFS_SOUND,0) == 1 ? true : false;
		
		if(shouldPlay && !isFartPlaying){
			StartCoroutine("FartSoundRoutine");
		}
	}
	
	bool isFartPlaying = false;
	IEnumerator FartSoundRoutine()
	{
		isFartPlaying = true;
		// Integer Random.Range excludes its maximum, so the index runs from 0 to Length-1.
		AudioClip sound = fartSounds[Random.Range(0,fartSounds.Length)];
		audio.PlayOneShot(sound);
		yield return new WaitForSeconds(sound.length);
		isFartPlaying = false;
	}

	public void PlayGameWinSound()
	{
		bool shouldPlay = PlayerPrefs.GetInt(MenuManager.PREFS_SOUND,0) == 1 ? true : false;
		
		if(shouldPlay){

			audio.PlayOneShot(yaySound);
		}
	}
}
