/*
 * Start-up is followed from the splash to the main menu, then through the music button pair.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StartUpTests : GameTest {

	[Fact]
	public void SplashInitialisesTheStoreThenLoadsTheMainMenuKeepingTheMusic() {
		typeof(SoomlaStore).GetProperty("Initialized").SetValue(null, false);
		Scenes.Splash();
		// Nothing loads during the first 100 steps. Two more steps initialise the store, load
		// MainMenu and remove the splash.
		Engine.Step(100);
		Assert.Null(Application.loadedLevelName);
		Engine.Step(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(SoomlaStore.Initialized);
		Assert.Contains("Initing store", log.ToString());
		Assert.Null(GameObject.Find("Splash"));

		MusicPlayControl music = Scenes.MainMenu().GetComponent<MusicPlayControl>();
		Engine.Step();
		Assert.True(music.playButton.activeSelf);
		// Stopping the music silences the MusicPlayer source and swaps the buttons to show mute.
		music.StopMusic();
		Assert.False(GameObject.FindGameObjectWithTag("MusicPlayer").GetComponent<AudioSource>().isPlaying);
		Assert.True(music.muteButton.activeSelf);
		Assert.False(music.playButton.activeSelf);
	}
}
