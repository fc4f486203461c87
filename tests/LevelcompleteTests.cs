using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelcompleteTests
{
	static readonly string[] Names = { "BG", "BG1", "title", "nextlevel", "home", "mgames", "retry", "fb", "innerbox", "scorebox", "totalscorebox", "leveltext", "lBorad", "Achievements" };

	static List<string> Load(float drivingSeconds, int level)
	{
		List<string> log = new List<string>();
		Engine.Reset();
		Engine.Log = log.Add;
		Engine.Build = name => {
			foreach (string n in Names) new GameObject(n).AddComponent<GUITexture>();
			new GameObject("levelcomplete").AddComponent<Levelcomplete>();
			return "levelcomplete";
		};
		JControlledCar.timeseconds = drivingSeconds;
		JControlledCar.currentlevel = level;
		Assert.True(Engine.LoadLevel("levelcomplete"));
		Engine.Frame(0.02f);
		return log;
	}

	[Fact]
	public void RatesTheTimeAndUnlocksTheNextLevelAndBuses()
	{
		List<string> log = Load(150, 4);
		Assert.DoesNotContain(log, l => l.StartsWith("error:"));
		Assert.Equal(200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Truck3UnLocked));
		Assert.Equal("", PlayerPrefs.GetString(gameEnum.Truck4UnLocked));
	}
}
