using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : GameTest
{
	[Fact]
	public void OnlyTheChosenLevelIsSwitchedOn ()
	{
		Run ("click Play", "click LevelThree", "frames 1");
		Assert.True (On ("Lev_3"));
		Assert.False (On ("Lev_1"));
		Assert.False (On ("Lev_12"));
	}

	[Fact]
	public void WithNoLevelChosenEveryLevelStaysAsTheSceneHasIt ()
	{
		Run ("load 1", "frames 1");
		for (int i = 1; i <= 12; i++)
			Assert.True (On ("Lev_" + i));
	}

	[Theory]
	[InlineData ("car1")]
	[InlineData ("car2")]
	[InlineData ("car3")]
	public void EnteringAMarkerHidesItAndLightsTheNext (string car)
	{
		Run ("load 1", "frames 1");
		Assert.True (On (car + ".GloCube[0]"));
		Assert.False (On (car + ".GloCube[1]"));
		Assert.False (On (car + ".GloCube[2]"));
		Run ("trigger " + car + " " + car + ".GloCube[0]");
		Assert.False (On (car + ".GloCube[0]"));
		Assert.True (On (car + ".GloCube[1]"));
		// Hitting the last marker leaves no next one to light. Send prints a thrown exception
		// instead of failing the test, so the output is searched for one.
		string output = Run ("trigger " + car + " " + car + ".GloCube[1]", "trigger " + car + " " + car + ".GloCube[2]");
		Assert.False (On (car + ".GloCube[2]"));
		Assert.DoesNotContain ("Exception", output);
	}

	[Fact]
	public void HitsOfAnotherTagChangeNothing ()
	{
		// Each hit pairs an object with the wrong kind of message: a trigger from the tagged
		// block, and a collision with a marker.
		Run ("load 1", "frames 1", "trigger car1 cube0", "collide car1 car1.GloCube[0]");
		Assert.True (On ("car1.GloCube[0]"));
		Assert.False (On ("car1.GloCube[1]"));
		Assert.True (On ("cube0"));
		Assert.True (Get<RCCCarControllerV2> ("car1").enabled);
		Assert.False (Get<RCCCarControllerV2> ("car2").enabled);
	}

	[Fact]
	public void EachParkingHandsOnAndTheLastCompletesTheLevel ()
	{
		Run ("click Play", "click LevelThree", "frames 1", "collide car1 cube0");
		Assert.False (Get<RCCCarControllerV2> ("car1").enabled);
		Assert.True (Get<RCCCarControllerV2> ("car2").enabled);
		Assert.Equal ("car2", Get<RCCCarCamera> ("obj").playerCar.gameObject.name);
		Assert.True (On ("cube"));
		Assert.False (On ("cube0"));
		Run ("collide car1 cube");
		Assert.False (Get<RCCCarControllerV2> ("car2").enabled);
		Assert.True (Get<RCCCarControllerV2> ("car3").enabled);
		Assert.Equal ("car3", Get<RCCCarCamera> ("obj").playerCar.gameObject.name);
		Assert.True (On ("cub1"));
		Assert.False (On ("cube"));
		string asked = Run ("collide car1 cub1");
		Assert.False (Get<RCCCarControllerV2> ("car3").enabled);
		Assert.False (On ("cub1"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.True (On ("Levelcomp"));
		Assert.Equal (1, PlayerPrefs.GetInt ("level3"));
		Assert.Contains ("ad: banner at top", asked);
		Assert.Contains ("ad: large native", asked);
		Assert.Contains ("ad: video", asked);
	}

	[Fact]
	public void EachParkingRaisesTheBarByAThird ()
	{
		Run ("load 1", "frames 1");
		Slider bar = Get<Slider> ("MySlider1");
		Assert.Equal (0, bar.value);
		Run ("collide car1 cube0", "frames 40");
		Assert.Equal (30, bar.value);
		Run ("collide car1 cube", "frames 40");
		Assert.Equal (60, bar.value);
		Run ("collide car1 cub1", "frames 40");
		Assert.Equal (90, bar.value);
	}

	[Fact]
	public void TheTimedBarFillsAndFreezesTheGame ()
	{
		Run ("load 1", "frames 1", "set MySlider1 SliderInc true", "frames 400");
		Assert.Equal (80, Get<Slider> ("MySlider1").value, 1);
		Assert.Contains ("Level Compelete", Run ("frames 60"));
		Assert.Equal (90, Get<Slider> ("MySlider1").value);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
	}

	[Fact]
	public void TheTimedBarAddsNothingWhileTimeIsFrozen ()
	{
		Run ("load 1", "frames 1", "set MySlider1 SliderInc true");
		// Set between commands and not reset until the next launch, so none of these frames counts
		// any scaled time.
		Time.timeScale = 0;
		Run ("frames 10");
		Assert.Equal (0, Get<Slider> ("MySlider1").value);
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void TheLoadingSceneLoadsTheGameplayAfterOneSecond (bool levelFinished)
	{
		if (levelFinished)
			FinishLevelThree ();
		// With levelFinished, the test also checks that time runs again, since a coroutine wait
		// counts down only by scaled time. The new scene appears only on the 61st frame.
		Run ("load 2", "frames 60");
		Assert.Equal (1, Time.timeScale);
		Assert.Null (Host.Find ("car1"));
		Run ("frames 1");
		Assert.NotNull (Host.Find ("car1"));
	}
}
