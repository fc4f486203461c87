/*
 * Drives the Menu, settingsnew and Store scenes through Game.Play, checking button rectangles
 * after their slide-in waits and the scene each button opens next.
 */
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
		Assert.Equal("(896, 64, 160, 160)", Game.ScreenRect("PlayBtn"));
		// Clicking PlayBtn also has to leave Loading.levelName at TruckSelection, since the
		// Loading scene opens whatever that static names.
		Assert.Contains("scene: TruckSelection", Game.Play("Menu", "wait:3", "click:PlayBtn"));
		Assert.Equal("TruckSelection", Loading.levelName);
		Assert.Contains("scene: settingsnew", Game.Play("Menu 1", "wait:3", "click:SettingsBtn"));
		Assert.Contains("scene: Store", Game.Play("Menu", "wait:3", "click:store"));
	}

	[Fact]
	public void SettingsHomeOpensTheMenu()
	{
		Game.Play("settingsnew", "wait:3.5");
		Assert.Equal("(665.6, 104, 128, 71)", Game.ScreenRect("home"));
		Assert.Contains("scene: Menu", Game.Play("settingsnew", "wait:3.5", "click:home"));
	}

	[Fact]
	public void StoreHomeOpensTheMenuAndALockedPanelTakesOneTap()
	{
		// Noads is clicked twice, but the string must appear exactly once, so the second tap on
		// the open panel adds no log line.
		string output = Game.Play("Store", "wait:2", "click:Noads", "click:Noads", "click:home");
		Assert.Single(Regex.Matches(output, "jgljkhdsg"));
		Assert.Contains("scene: Menu", output);
	}
}
