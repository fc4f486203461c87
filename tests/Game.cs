using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the example host, as its command line does.</summary>
static class Game
{
	public static string Play(params string[] args)
	{
		StringWriter output = new StringWriter();
		Assert.True(Host.Run(output, args), output.ToString());
		Assert.DoesNotContain("error:", output.ToString());
		return output.ToString();
	}

	public static string ScreenRect(string name)
	{
		return GameObject.Find(name).guiTexture.GetScreenRect().ToString();
	}
}
