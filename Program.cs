// The engine's part that a scene and a player would do: builds the levels and feeds input.
using System;
using UnityEngine;

// Plays the splash level until it hands over to the menu, builds the menu level's objects by hand,
// then turns each standard-input line into frames or switch calls and reports phase, kid height
// and finish panel after each.
Application.LoadLevel("splash");
var splash = new GameObject();
splash.AddComponent<tk2dSprite>();
splash.AddComponent<SplashScript>();
while (Application.loadedLevelName != "menu")
	Engine.Frame(false);

// These objects are built only after the menu level loads, since LoadLevel destroys every object
// made before it.
var sound = new GameObject();
sound.AddComponent<AudioSource>();
var sounds = sound.AddComponent<SoundManager>();
sounds.backgroundScore = new AudioClip { name = "score" };
sounds.fartSounds = new[] { new AudioClip { name = "fart1", length = 0.5f }, new AudioClip { name = "fart2", length = 1 } };
sounds.menufartSound = new AudioClip { name = "menufart" };
sounds.yaySound = new AudioClip { name = "yay" };
var game = new GameObject().AddComponent<GameManager>();
var menu = new GameObject().AddComponent<MenuManager>();
menu.finishMenu = new GameObject();
menu.finishMenu.SetActive(false);
var kid = new GameObject();
kid.AddComponent<tk2dSpriteAnimator>();
var motion = kid.AddComponent<Motion>();
motion.upSpeed = 4;
motion.downSpeed = 0.5f;
// One frame runs Start on every new script before the first report.
Engine.Frame(false);
Print();

string line;
while ((line = Console.ReadLine()) != null)
{
	var words = line.Split(' ');
	if (words[0] == "tap")
		Engine.Frame(true);
	if (words[0] == "wait")
		for (int i = (int)Math.Round(float.Parse(words[1]) * 60); i > 0; i--)
			Engine.Frame(false);
	if (words[0] == "music")
		menu.ToggleMusic();
	if (words[0] == "sound")
		menu.ToggleSound();
	if (words[0] == "restart")
		motion.RestartKid();
	Print();
}

void Print() => Console.WriteLine($"{game.gamestate} {kid.transform.position.y:0.0} {(menu.finishMenu.activeSelf ? "shown" : "hidden")}");
