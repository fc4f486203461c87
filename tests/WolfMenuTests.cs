/*
 * Drives the WolfMenu scene through its menu, level and wolf pages and its settings page, checking
 * the stored Level, WolfNo and ComeFrom, the chosen wolf, page rectangles and the camera position.
 * A ComeFrom of Level opens straight on the wolf page, so those runs wait only 3 seconds and skip
 * PlayM.
 */
using UnityEngine;
using Xunit;

/// <summary>Job 12: the wolf menu.</summary>
public class WolfMenuTests
{
	[Fact]
	public void ALevelThenAWolfIsChosen()
	{
		string output = Game.Play("WolfMenu", "wait:6", "click:PlayM", "wait:2", "click:Level3", "wait:3", "click:Ug_Next", "wait:0.1", "tap:WOLF2", "wait:0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(2, PlayerPrefs.GetInt("WolfNo"));
		Assert.Equal("WOLF2", menuWolf.selectedwolf);
		Assert.Contains("scene: Loading", output);
		Assert.Contains("scene: LEVEL3", output);
		// Tapping WOLF1 replaces the WolfNo of 3 given by the pref step.
		Game.Play("pref:ComeFrom=Level", "pref:Level=2", "pref:WolfNo=3", "WolfMenu", "wait:3", "tap:WOLF1");
		Assert.Equal(1, PlayerPrefs.GetInt("WolfNo"));
	}

	[Fact]
	public void ReturningFromALevelOpensOnTheFirstWolfAndTheArrowsStayWithinFive()
	{
		Game.Play("pref:ComeFrom=Level", "WolfMenu", "wait:3", "click:Ug_Previous");
		Assert.NotNull(GameObject.Find("WOLF1"));
		Assert.Null(GameObject.Find("WOLF2"));
		// Only the shown wolf exists, so four Next presses reach WOLF5 and the fifth press leaves
		// it there.
		Game.Play("pref:ComeFrom=Level", "WolfMenu", "wait:3", "click:Ug_Next", "click:Ug_Next", "click:Ug_Next", "click:Ug_Next", "click:Ug_Next", "wait:0.1");
		Assert.NotNull(GameObject.Find("WOLF5"));
		Assert.Null(GameObject.Find("WOLF4"));
	}

	[Fact]
	public void PagesSlideInWithTheCameraAndHomeBringsTheMenuBack()
	{
		Game.Play("WolfMenu", "wait:6", "click:SettingsM", "wait:3");
		Assert.Equal("(1049.6, 56, 101, 98)", Game.ScreenRect("HomeSett"));
		// The camera has to end within 0.1 of settCamPos shifted 0.5 along x.
		Assert.True(Vector3.Distance(GameObject.Find("settCamPos").transform.position + new Vector3(0.5f, 0, 0), Camera.main.transform.position) < 0.1f);
		Game.Play("WolfMenu", "wait:6", "click:SettingsM", "wait:3", "click:HomeSett", "wait:4");
		Assert.Equal("(614.4, 280, 100, 100)", Game.ScreenRect("PlayM"));
		Game.Play("pref:ComeFrom=Level", "WolfMenu", "wait:3", "click:HomeUg", "wait:4");
		Assert.Equal("Menu", PlayerPrefs.GetString("ComeFrom"));
		Assert.Equal("(614.4, 280, 100, 100)", Game.ScreenRect("PlayM"));
	}
}
