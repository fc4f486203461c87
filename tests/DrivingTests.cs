using UnityEngine;
using Xunit;

/// <summary>Jobs 5, 6 and 7: driving a level, ending it and pausing it.</summary>
public class DrivingTests
{
	static JControlledCar Bus(string name = "Bus3_New") { return GameObject.Find(name + "(Clone)").GetComponent<JControlledCar>(); }

	[Fact]
	public void AfterTheIntroTheHeldButtonDrivesTheWheels()
	{
		selectedBikeData.selectedbike = null;
		string output = Game.Play("LEVEL1", "wait:5", "hold:GDrivee:0.5");
		Assert.Contains("gui label \"00:01\"", output);
		Assert.Equal(4, JControlledCar.camview);
		Assert.Equal(0.25f, Bus().frontleft.motorTorque);
		Assert.Equal(250 / 3.5f * 0.25f / 2, Bus().rearleft.motorTorque);
	}

	[Fact]
	public void ReachingTheDestinationRatesTheDrivingTime()
	{
		string output = Game.Play("LEVEL2", "wait:120", "hit:Destination", "wait:0.1");
		Assert.Contains("scene: levelcomplete", output);
		Assert.Equal(200, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
