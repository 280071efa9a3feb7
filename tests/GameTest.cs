using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in, the singletons and the console are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game in the example's scene and plays the player's actions through it, keeping what
/// the speaker, the ad service and the share sheet printed.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly StringWriter output = new StringWriter();
	protected readonly Scene scene;

	protected GameTest()
	{
		Console.SetOut(output);
		scene = new Scene();
	}

	public void Dispose()
	{
		UnityEngine.Object.Destroy(scene.root);
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
	}

	protected void Play(params string[] actions)
	{
		foreach (string action in actions) scene.Do(action);
		Assert.DoesNotContain("error:", output.ToString());
	}

	protected GameObject Find(string path) { return scene.Find(path); }

	protected string TextureOf(string path)
	{
		Texture texture = Find(path).GetComponent<UITexture>().mainTexture;
		return texture == null ? null : texture.name;
	}

	protected string TopPanel { get { return scene.Top.name; } }

	protected static readonly string[] SpaSteps =
	{
		"press Soap", "hold Face/Dirt 250", "release",
		"press Shower", "hold Face/Soap 250", "release",
		"press Towel", "hold Face/WaterDrops 250", "release",
		"press Pimple", "hold Face/Pimple0 1", "hold Face/Pimple1 1", "hold Face/Pimple2 1", "hold Face/Pimple3 1", "hold Face/Pimple4 1", "release",
		"press MaskBrush", "hold Face/FaceMask 250", "release",
		"press MaskDrop", "hold Face/FaceMask 250", "release",
		"press Cucumber", "hold Face/Cucumber 1", "release",
		"wait 3",
	};

	protected void ToSpa(string character)
	{
		Play("tap Play", "tap " + character);
	}

	protected void ToMakeup(string character = "0")
	{
		ToSpa(character);
		Play(SpaSteps);
		Play("tap Next");
	}

	protected void ToDressup(string character = "0")
	{
		ToMakeup(character);
		Play("tap Next");
	}

	/// <summary>Completes the rewarded video that the popup asked for, as only a test may.</summary>
	protected void WatchVideo()
	{
		Play("tap Watch");
		AdvertisementManager.Instance.CompleteRewardedVideo();
	}
}
