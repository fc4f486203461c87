/*
 * Sets the driving time and level as statics on JControlledCar, runs levelcomplete or levelfail,
 * and checks the stored score, unlocked levels and buses, labels, ads and where each button leads.
 * These statics outlive each test, and the assembly setting that turns off parallel runs keeps
 * tests from overwriting each other's values.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 8 and 9: the level-complete and level-failed screens.</summary>
public class ResultTests
{
	static string Complete(float drivingSeconds, int level, params string[] steps)
	{
		JControlledCar.timeseconds = drivingSeconds;
		JControlledCar.currentlevel = level;
		string[] args = new string[steps.Length + 1];
		args[0] = "levelcomplete";
		steps.CopyTo(args, 1);
		return Game.Play(args);
	}

	[Fact]
	public void LevelCompleteRatesTheTimeAndUnlocksTheNextLevelAndBuses()
	{
		// Score goes from 300 to 300 + 200 = 500, because 150 seconds falls in the 200-point band.
		// The labels show the total and the earned points, and level 4 unlocks level 5 and bus 3
		// but not bus 4.
		string output = Complete(150, 4, "pref:Score=300", "wait:3");
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck3UnLocked));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck4UnLocked));
		Assert.Contains("gui label \"500\" (711.1, 381, 200, 100)", output);
		Assert.Contains("gui label \"200\" (711.1, 307.7, 200, 100)", output);
		Assert.Contains("ads: ShowAd(LEVEL_FAIL)", output);
	}

	/// <summary>
	/// The bands are: up to 100 seconds earns 500, more than that up to 180 earns 200, and above
	/// 180 earns 100. The -150 row expects 200, so a negative time does not get the fastest rating.
	/// </summary>
	[Theory]
	[InlineData(100, 500)]
	[InlineData(100.5f, 200)]
	[InlineData(180, 200)]
	[InlineData(180.5f, 100)]
	[InlineData(-150, 200)]
	public void TheRatingBandsMeetAtTheirEdges(float drivingSeconds, int score)
	{
		Complete(drivingSeconds, 1, "wait:0.1");
		Assert.Equal(score, PlayerPrefs.GetInt(gameEnum.Score));
	}

	/// <summary>
	/// Bus 2 unlocks at level 2, bus 3 at 4, bus 4 at 6 and bus 5 at 8. The loop checks buses 2 to
	/// 5, so level 1 leaves all of them empty.
	/// </summary>
	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 2)]
	[InlineData(4, 3)]
	[InlineData(6, 4)]
	[InlineData(8, 5)]
	public void BusesUnlockAtTheirLevels(int level, int lastUnlockedBus)
	{
		Complete(50, level, "wait:0.1");
		for (int bus = 2; bus <= 5; bus++)
			Assert.Equal(bus <= lastUnlockedBus ? "true" : "", PlayerPrefs.GetString("Truck" + bus + "UnLocked"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelNeverLowersLevelsUnlocked()
	{
		Complete(50, 2, "pref:LevelsUnlocked=8", "wait:0.1");
		Assert.Equal(8, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void LevelCompleteButtonsAnswerWithTheButtonSound()
	{
		string home = Complete(50, 4, "wait:3", "click:home");
		Assert.Contains("sound: Sound_Button plays", home);
		Assert.Contains("scene: Menu 1", home);
		Assert.Contains("scene: LEVEL4", Complete(50, 4, "wait:3", "click:retry"));
		Assert.Contains("scene: TruckSelection", Complete(50, 4, "wait:3", "click:nextlevel"));
		Assert.True(selectedBikeData.cameFromLevelCompeter);
		// Cleared by hand because the static flag would otherwise send a later TruckSelection run
		// straight into a level.
		selectedBikeData.cameFromLevelCompeter = false;
		Assert.Contains("scene: GameWin", Complete(50, 10, "wait:3", "click:nextlevel"));
		Assert.Contains("ads: Share()", Complete(50, 4, "wait:3", "click:fb"));
		Assert.Contains("url: market://", Complete(50, 4, "wait:3", "click:mgames"));
	}

	[Fact]
	public void LevelFailShowsItsAdsAndItsButtonsAnswer()
	{
		string output = Game.Play("levelfail", "wait:3.5");
		Assert.Equal("(576, 96, 142, 128)", Game.ScreenRect("home"));
		Assert.Contains("ads: HideGplus()", output);
		Assert.Contains("ads: ShowAd(LEVEL_FAIL)", output);
		Assert.Contains("scene: Menu 1", Game.Play("levelfail", "wait:2", "click:home"));
		JControlledCar.currentlevel = 6;
		Assert.Contains("scene: LEVEL6", Game.Play("levelfail", "wait:2", "click:retry"));
		// Holding mgames for half a second must log the store url without a repeat note before it,
		// so the link opens once rather than on each held frame.
		string moreGames = Game.Play("levelfail", "wait:2", "hold:mgames:0.5");
		Assert.Contains("url: market://", moreGames);
		Assert.DoesNotContain("more frames) url:", moreGames);
	}
}
