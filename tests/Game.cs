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

	/// <summary>Goes on with the scene the last run left, for the given seconds.</summary>
	public static void Frames(float seconds)
	{
		for (int i = 0; i < seconds / Host.FrameTime; i++) Engine.Frame(Host.FrameTime);
	}

	public static JControlledCar Bus()
	{
		foreach (GameObject o in Engine.Objects)
			if (o.GetComponent<JControlledCar>() != null) return o.GetComponent<JControlledCar>();
		return null;
	}

	public static string ScreenRect(string name)
	{
		return GameObject.Find(name).guiTexture.GetScreenRect().ToString();
	}
}
