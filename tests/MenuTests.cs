using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void PlayOpensTheLevelSelectionAndBackReturns ()
	{
		AudioSource click = Get<AudioSource> ("MainMenu");
		Assert.Contains ("ad: interstitial", Run ("frames 1", "click Play"));
		Assert.True (click.isPlaying);
		Assert.True (On ("LevelSelection"));
		Assert.False (On ("MainPanel"));
		// Cleared by hand so the next assertion shows that Back plays the click too.
		click.isPlaying = false;
		Run ("click Back");
		Assert.True (click.isPlaying);
		Assert.False (On ("LevelSelection"));
		Assert.True (On ("MainPanel"));
	}

	[Fact]
	public void EscapeStepsBackAndTheQuitPromptAnswersNoAndYes ()
	{
		Run ("frames 1", "click Play", "key Escape");
		Assert.True (On ("MainPanel"));
		Assert.False (On ("LevelSelection"));
		string asked = Run ("key Escape");
		Assert.Contains ("ad: large native", asked);
		Assert.Contains ("ad: interstitial", asked);
		Assert.True (On ("Quitpanel"));
		Assert.False (On ("MainPanel"));
		Assert.Contains ("ad: destroy large native", Run ("key Escape"));
		Assert.True (On ("MainPanel"));
		Assert.False (On ("Quitpanel"));
		Assert.Contains ("ad: destroy large native", Run ("key Escape", "click No"));
		Assert.True (On ("MainPanel"));
		Assert.False (On ("Quitpanel"));
		Run ("key Escape");
		// Run gives false once Yes has quit, which is what ends Main's read loop.
		Assert.False (Host.Run ("click Yes"));
	}

	[Fact]
	public void SoundOnPausesAudioAndSoundOffResumesIt ()
	{
		Run ("frames 1", "click SoundOn");
		Assert.True (AudioListener.pause);
		Assert.False (On ("SOundOn"));
		Assert.True (On ("SOundOff"));
		Run ("click SoundOff");
		Assert.False (AudioListener.pause);
		Assert.True (On ("SOundOn"));
		Assert.False (On ("SOundOff"));
	}

	[Fact]
	public void MoreOpensTheStorePage ()
	{
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Run ("click More"));
	}

	[Fact]
	public void OnlyAFinishedLevelLosesItsLockWhenTheMenuOpens ()
	{
		FinishLevelThree ();
		// The saved level3 survives because Load clears only the scene; lockImages[2] is the third
		// level's lock.
		Run ("load 0", "frames 1");
		Assert.False (AudioListener.pause);
		Assert.False (On ("lockImages[2]"));
		Assert.True (On ("lockImages[0]"));
		Assert.True (On ("lockImages[11]"));
	}

	[Fact]
	public void ALevelButtonLoadsTheGameplayAndOnlyLevelOneResetsCount ()
	{
		PlayerPrefs.SetInt ("count", 5);
		GameObject loading = Host.Find ("Loading");
		Run ("click Play", "click LevelTwelve");
		// The level loads within the click's own frame, because LoadLevel only sets levelToLoad
		// and Frame loads it last. loading is the menu object kept from before that load.
		Assert.True (loading.activeSelf);
		Assert.NotNull (Host.Find ("car1"));
		Assert.Equal (12, MainMenu.LevelSelected);
		Assert.Equal (5, PlayerPrefs.GetInt ("count"));
		Run ("load 0", "click Play", "click LevelOne");
		Assert.Equal (1, MainMenu.LevelSelected);
		Assert.Equal (0, PlayerPrefs.GetInt ("count"));
	}

	[Fact]
	public void TheDecorationsSwingAndTurn ()
	{
		Run ("frames 230");
		// The stub's Rotate adds angles without wrapping, so z is checked as a negative value, to
		// two decimals.
		Assert.Equal (-68.7, Get<Transform> ("AnimatioScript22").eulerAngles.z, 2);
		Run ("frames 50");
		Assert.Equal (-83.7, Get<Transform> ("AnimatioScript").eulerAngles.z, 2);
		Run ("frames 267");
		Assert.Equal (-3.6, Get<Transform> ("AnimatioScript").eulerAngles.z, 2);
		Run ("frames 1");
		Assert.Equal (-3.9, Get<Transform> ("AnimatioScript").eulerAngles.z, 2);
	}
}
