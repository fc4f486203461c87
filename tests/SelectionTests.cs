using UnityEngine;
using Xunit;

/// <summary>Jobs 2, 3 and 4: the loading screen, the bus selection and the level selection.</summary>
public class SelectionTests
{
	[Fact]
	public void UnlockedLevelsShowUnlockedAndOpen()
	{
		string screen = Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1");
		Assert.Contains("model Level3 texture unlock", screen);
		Assert.Contains("model Level4 texture lock", screen);
		Assert.Contains("scene: LEVEL3", Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1", "click:LEVEL 3"));
	}
}
