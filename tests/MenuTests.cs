using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Jobs 1, 10 and 11: the main menu, settings and store screens.</summary>
public class MenuTests
{
	[Fact]
	public void MenuButtonsSlideInAndOpenTheirScenes()
	{
		Game.Play("Menu", "wait:3");
		Assert.Equal("(896, 64, 160, 160)", GameObject.Find("PlayBtn").guiTexture.GetScreenRect().ToString());
		Assert.Contains("scene: TruckSelection", Game.Play("Menu", "wait:3", "click:PlayBtn"));
		Assert.Equal("TruckSelection", Loading.levelName);
		Assert.Contains("scene: settingsnew", Game.Play("Menu 1", "wait:3", "click:SettingsBtn"));
		Assert.Contains("scene: Store", Game.Play("Menu", "wait:3", "click:store"));
	}

	[Fact]
	public void StoreHomeOpensTheMenuAndALockedPanelTakesOneTap()
	{
		string output = Game.Play("Store", "wait:2", "click:Noads", "click:Noads", "click:home");
		Assert.Single(Regex.Matches(output, "jgljkhdsg"));
		Assert.Contains("scene: Menu", output);
	}
}
