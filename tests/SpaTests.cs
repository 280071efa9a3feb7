using UnityEngine;
using Xunit;

/// <summary>The spa steps' thresholds, holds and releases.</summary>
public class SpaTests : GameTest
{
	public SpaTests()
	{
		ToSpa("0");
	}

	bool Ticked(string step) { return Find("Ticks/" + step).activeSelf; }

	[Fact]
	public void FadingStepsFinishAtTheTwoHundredFiftiethStepNotBefore()
	{
		string[,] steps = { { "Soap", "Face/Dirt" }, { "Shower", "Face/Soap" }, { "Towel", "Face/WaterDrops" }, { "MaskBrush", "Face/FaceMask" }, { "MaskDrop", "Face/FaceMask" } };
		for (int i = 0; i < steps.GetLength(0); i++)
		{
			Play("press " + steps[i, 0], "hold " + steps[i, 1] + " 249");
			Assert.False(Ticked(steps[i, 0]), steps[i, 0]);
			Play("hold " + steps[i, 1] + " 1", "release");
			Assert.True(Ticked(steps[i, 0]), steps[i, 0]);
		}
	}

	[Fact]
	public void ShowerCountsOnlyWhileHeld()
	{
		Play("press Soap", "hold Face/Dirt 250", "release");
		Collider soap = Find("Face/Soap").GetComponent<BoxCollider>();
		for (int i = 0; i < 250; i++) Find("Shower/Tool").SendMessage("OnTriggerStay", soap);
		Assert.Equal(0, Find("Face/WaterDrops").GetComponent<UIWidget>().alpha);
		Assert.False(Ticked("Shower"));
	}

	[Fact]
	public void PimpleStepFinishesOnTheFifthPimpleAndResetsTheCounter()
	{
		Play("press Pimple", "hold Face/Pimple0 1", "hold Face/Pimple1 1", "hold Face/Pimple2 1", "hold Face/Pimple3 1");
		Assert.Equal(4, GameManager.Instance.pimpleCounter);
		Assert.False(Ticked("Pimple"));
		Assert.Equal(-100, Find("Pimple/Tool").transform.localPosition.x);
		Play("hold Face/Pimple4 1");
		Assert.Equal(0, GameManager.Instance.pimpleCounter);
		Assert.True(Ticked("Pimple"));
		Assert.Equal(0, Find("Pimple/Tool").transform.localPosition.x);
	}

	[Fact]
	public void CucumberFiresOnceAndItsNextButtonAppearsAfterThreeSeconds()
	{
		Play(SpaSteps[..^4]);
		ParticleEmitter shine = EmitShineParticles.Instance.shineParticles;
		int bursts = shine.bursts;
		Play("press Cucumber", "hold Face/Cucumber 1", "hold Face/Cucumber 1", "wait 2.9");
		Assert.False(Find("Next").activeSelf);
		Assert.Equal(0, Find("Cucumber").transform.position.x);
		Play("wait 0.1");
		Assert.True(Find("Next").activeSelf);
		Assert.Equal(bursts + 1, shine.bursts);
		Assert.Equal(600, Find("Cucumber").transform.position.x);
	}

	[Fact]
	public void AReleasedToolGoesBackUntilItsStepIsDone()
	{
		Play("press Soap", "hold Face/Dirt 10");
		Assert.Equal(100, Find("Soap").transform.position.y);
		Assert.True(SoundManager.Instance.inGameLoop.isPlaying);
		Play("release");
		Assert.Equal(-300, Find("Soap").transform.position.x);
		Assert.Equal(-200, Find("Soap").transform.position.y);
		Assert.False(SoundManager.Instance.inGameLoop.isPlaying);

		Play("press Soap", "hold Face/Dirt 240", "release", "press Shower", "hold Face/Soap 250");
		Assert.Equal(-199.95f, Find("Shower").transform.position.y, 3);
		Play("release");
		Assert.Equal(-199.95f, Find("Shower").transform.position.y, 3);
		scene.Do("press Soap");
		Assert.Contains("error: Soap cannot be picked up", output.ToString());
	}
}
