using UnityEngine;
using Xunit;

/// <summary>Jobs 8 and 9: the level-complete and level-failed screens.</summary>
public class ResultTests
{
	[Fact]
	public void LevelCompleteRatesTheTimeAndUnlocksTheNextLevelAndBuses()
	{
		JControlledCar.timeseconds = 150;
		JControlledCar.currentlevel = 4;
		Game.Play("levelcomplete", "wait:0.1");
		Assert.Equal(200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck3UnLocked));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck4UnLocked));
	}
}
