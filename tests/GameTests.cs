/*
 * Checks the game two ways: one test drives the engine loop in-process around a lone SplashScript,
 * and the rest run the game as a child process, feed it command lines and match the tail of its
 * output.
 */
using System.Diagnostics;
using UnityEngine;
using Xunit;

public class GameTests
{
	// Runs the start with these command lines; what it prints must end with the pattern.
	static void Check(string input, string pattern)
	{
		// Closing standard input ends the program's read loop, so ReadToEnd can return.
		var game = Process.Start(new ProcessStartInfo("dotnet", typeof(SplashScript).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(input);
		game.StandardInput.Close();
		// The pattern is a regular expression anchored to the output's end, so "fart." accepts
		// either fart clip.
		Assert.Matches(pattern + "\n$", game.StandardOutput.ReadToEnd());
	}

	[Fact]
	public void SplashLoadsMenuAfterThreeSeconds()
	{
		new GameObject().AddComponent<SplashScript>();
		// This runs 181 frames: the level must not be menu after 180 of them but must be after the
		// last.
		for (int i = 0; i <= 180; i++)
		{
			Assert.NotEqual("menu", Application.loadedLevelName);
			Engine.Frame(false);
		}
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void MusicSwitchPlaysAndPausesTheScore() =>
		Check("music\nmusic\nmusic\n", "^load level splash\nstart\nload level menu\npause score\nREADY 0.0 hidden\nplay score\nREADY 0.0 hidden\npause score\nREADY 0.0 hidden\nplay score\nREADY 0.0 hidden");

	[Fact]
	public void TapStartsTheGame() =>
		Check("wait 1\ntap\n", "READY 0.0 hidden\nREADY 0.0 hidden\nRUNNING 0.0 hidden");

	[Fact]
	public void KidFallsToTheBottomAndTapsLiftIt() =>
		Check("tap\ntap\nwait 1\nsound\ntap\ntap\n", "RUNNING 0.0 hidden\nRUNNING 3.5 hidden\nRUNNING -12.5 hidden\nplay menufart\nRUNNING -12.5 hidden\nplay fart.\nRUNNING -8.5 hidden\nRUNNING -5.0 hidden");

	/// <summary>
	/// The panel must still be hidden 115 frames after the fifth tap (114 for wait 1.9, then one
	/// tap) and shown by 127.
	/// </summary>
	[Fact]
	public void WinShowsTheFinishMenuTwoSecondsLater() =>
		Check("sound\ntap\ntap\ntap\ntap\ntap\nwait 1.9\ntap\nwait 0.2\n", "RUNNING 14.0 hidden\nanimation eat\nplay yay\nGAMEOVER 13.5 hidden\nGAMEOVER 13.5 hidden\nGAMEOVER 13.5 shown");

	[Fact]
	public void SoundSwitchTurnsSoundsOff() =>
		Check("sound\nsound\ntap\ntap\n", "play menufart\nREADY 0.0 hidden\nREADY 0.0 hidden\nRUNNING 0.0 hidden\nRUNNING 3.5 hidden");

	[Fact]
	public void RestartPutsTheKidBack() =>
		Check("tap\ntap\nrestart\n", "RUNNING 3.5 hidden\nanimation climb\nRUNNING 0.0 hidden");
}
