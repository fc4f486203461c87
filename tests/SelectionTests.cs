using UnityEngine;
using Xunit;

/// <summary>Jobs 2, 3 and 4: the loading screen, the bus selection and the level selection.</summary>
public class SelectionTests
{
	[Fact]
	public void UnlockedLevelsShowUnlockedAndOpen()
	{
		Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1");
		Assert.Equal("unlock", GameObject.Find("Level3").renderer.material.mainTexture.name);
		Assert.Equal("lock", GameObject.Find("Level4").renderer.material.mainTexture.name);
		Assert.Contains("scene: LEVEL3", Game.Play("pref:LevelsUnlocked=3", "LEVELSELECTION", "wait:0.1", "click:LEVEL 3"));
	}
}
