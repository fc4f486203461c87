/*
 * Checks the Loading, TruckSelection and LEVELSELECTION scenes: which scene loads next, which bus
 * or level is chosen, and which lock objects or textures show. SelectCar.clickCount is static and
 * holds the carousel position across runs, so the tests reset it before playing TruckSelection.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 2, 3 and 4: the loading screen, the bus selection and the level selection.</summary>
public class SelectionTests
{
	[Fact]
	public void LoadingOpensTheSceneItIsGiven()
	{
		Loading.levelName = "Store";
		Assert.Contains("scene: Store", Game.Play("Loading", "wait:0.1"));
	}

	[Fact]
	public void TheCentredUnlockedBusIsChosen()
	{
		SelectCar.clickCount = 0;
		Game.Play("pref:Truck2UnLocked=true", "TruckSelection", "wait:0.1");
		Assert.Null(GameObject.Find("CarLock2"));
		Assert.NotNull(GameObject.Find("CarLock3"));
		// One nextArrow centres bus 2, so tapping Car2 picks Bus2_New and opens level selection.
		string output = Game.Play("pref:Truck2UnLocked=true", "TruckSelection", "click:nextArrow", "tap:Car2");
		Assert.Equal("Bus2_New", selectedBikeData.selectedbike);
		Assert.Contains("scene: LEVELSELECTION", output);
		// With this flag set, tapping a bus skips level selection, opens LEVEL plus
		// Levelcomplete.nextlevel and clears the flag.
		selectedBikeData.cameFromLevelCompeter = true;
		Levelcomplete.nextlevel = 4;
		Assert.Contains("scene: LEVEL4", Game.Play("TruckSelection", "tap:Car1"));
		Assert.False(selectedBikeData.cameFromLevelCompeter);
	}

	[Fact]
	public void ALockedBusLeadsToTheMenuAndAnOffCentreBusIsNotChosen()
	{
		SelectCar.clickCount = 0;
		NewMenu_Scene.Is_FromCarSel = false;
		Assert.Contains("scene: Menu 1", Game.Play("TruckSelection", "click:nextArrow", "tap:Car2"));
		Assert.True(NewMenu_Scene.Is_FromCarSel);
		selectedBikeData.selectedbike = null;
		SelectCar.clickCount = 0;
		// Bus 3 is unlocked, but one arrow leaves bus 2 centred, so tapping Car3 must not choose
		// it or move on to level selection.
		Assert.DoesNotContain("scene: LEVELSELECTION", Game.Play("pref:Truck3UnLocked=true", "TruckSelection", "click:nextArrow", "tap:Car3"));
		Assert.Null(selectedBikeData.selectedbike);
	}

	[Fact]
	public void TheCarouselStaysWithinTheFiveBuses()
	{
		SelectCar.clickCount = 0;
		Game.Play("TruckSelection", "click:previousArrow");
		Assert.Equal(0, GameObject.Find("CarsObj").transform.position.x);
		// The five clicks stop at clickCount 4, the last of the five buses, with CarsObj at x =
		// -200 compared with 0 at the first bus.
		Game.Play("TruckSelection", "click:nextArrow", "click:nextArrow", "click:nextArrow", "click:nextArrow", "click:nextArrow");
		Assert.Equal(4, SelectCar.clickCount);
		Assert.Equal(-200, GameObject.Find("CarsObj").transform.position.x);
	}

	[Fact]
	public void UnlockedLevelsShowUnlockedAndOpen()
	{
		SelectCar.clickCount = 3;
		Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1");
		Assert.Equal(0, SelectCar.clickCount);
		Assert.Equal("unlock", GameObject.Find("Level3").renderer.material.mainTexture.name);
		Assert.Equal("lock", GameObject.Find("Level4").renderer.material.mainTexture.name);
		Levelselection.unlockShareBike();
		Assert.Null(GameObject.Find("fbshare"));
		Assert.Contains("scene: LEVEL3", Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1", "click:LEVEL 3"));
	}

	[Fact]
	public void ALockedLevelStaysShutAndLevelOneAlwaysOpens()
	{
		// Level 4 is past LevelsUnlocked=3, so clicking it loads nothing, while level 1 opens with
		// no pref given.
		Assert.DoesNotContain("scene: LEVEL4", Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1", "click:LEVEL 4"));
		Assert.Contains("scene: LEVEL1", Game.Play("LEVELSELECTION", "wait:0.1", "click:LEVEL 1"));
	}
}
