using UnityEngine;
using Xunit;

/// <summary>Job 12: the wolf menu.</summary>
public class WolfMenuTests
{
	[Fact]
	public void ReturningFromALevelOpensTheWolfPageOnTheFirstWolf()
	{
		Game.Play("pref:ComeFrom=Level", "WolfMenu", "wait:0.1");
		Assert.NotNull(GameObject.Find("WOLF1"));
		Assert.Null(GameObject.Find("WOLF2"));
	}
}
