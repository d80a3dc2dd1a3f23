using UnityEngine;

public class SplashScript : MonoBehaviour 
{
	private tk2dSprite splashTexture;
	private bool coroutineCompleted;
	private string AppKey = "YOUR_APP_KEY"; //paste Your own app key here
	private int AppId = 0;
	void Start ()
	{
		splashTexture = GetComponent<tk2dSprite>();
		Swarm.init(AppId, AppKey);
		print ("start");
		// Invoke finds the method by name, so renaming DisableSplashScreen stops the menu from
		// loading.
		Invoke("DisableSplashScreen", 3.0f);
	}

	// Update is called once per frame
	void Update () 
	{

	}
	
	
	void DisableSplashScreen()
	{
		Application.LoadLevel("menu");
	}

}
