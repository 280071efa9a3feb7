using UnityEngine;
using Xunit;

/// <summary>Locks, rewards and where the chosen items end up.</summary>
public class CatalogueTests : GameTest
{
	bool Locked(string item) { return Find("Grids/" + item + "/Lock").activeSelf; }

	[Fact]
	public void OnlyFreeItemsShowNoLockAndAnUnlockLastsIntoTheNextRound()
	{
		ToDressup();
		Assert.False(Locked("Dress/2"));
		Assert.True(Locked("Dress/3"));
		Play("tap Menu/Dress", "tap Grids/Dress/3");
		WatchVideo();
		Assert.Equal("DressupPanel(Clone)", TopPanel);
		Assert.False(Locked("Dress/3"));

		Play("tap Next", "tap NextCharacter", "tap 0");
		Play(SpaSteps);
		Play("tap Next", "tap Next");
		Assert.False(Locked("Dress/3"));
		Assert.True(Locked("Dress/4"));
	}

	[Fact]
	public void ClosingThePopupUnlocksNothing()
	{
		ToDressup();
		Play("tap Menu/Shoes", "tap Grids/Shoes/4", "tap Watch", "tap Close");
		Assert.Equal("DressupPanel(Clone)", TopPanel);
		Assert.True(GameManager.Instance.shoesDictionary["4"].isLocked);
		Assert.True(Locked("Shoes/4"));
		Assert.Null(TextureOf("Body/Shoes"));
		Play("tap Grids/Shoes/4");
		Assert.Equal("WatchVideoPopup(Clone)", TopPanel);
	}

	[Fact]
	public void MiscNamesFillBraceletBagOrGlassesAndTheFinalPhotoLeavesUnwornSlotsEmpty()
	{
		ToDressup();
		Play("tap Menu/Misc");
		foreach (string item in new[] { "4", "11" })
		{
			Play("tap Grids/Misc/" + item);
			WatchVideo();
			Play("tap Grids/Misc/" + item);
		}
		Assert.Null(TextureOf("Body/Bracelet"));
		Assert.Equal("Dressup/Misc/4", TextureOf("Body/Bag"));
		Assert.Equal("Dressup/Misc/11", TextureOf("Body/Glasses"));

		Play("tap Next");
		Assert.Equal(20, GameManager.Instance.breslateIndex);
		Assert.Null(TextureOf("Body/Bracelet"));
		Assert.Null(TextureOf("Body/Earings"));
		Assert.Equal("Dressup/Misc/4", TextureOf("Body/Bag"));
		Assert.Equal("Dressup/Misc/11", TextureOf("Body/Glasses"));
	}

	[Fact]
	public void MainMenuStartedMutedShowsTheSoundOffIcon()
	{
		AudioListener.volume = 0;
		scene.navigation.PushPanel(GameNavigationController.GameState.MainMenu);
		Engine.RunFrame(0);
		Assert.True(Find("SoundOff").activeSelf);
		Assert.False(Find("SoundOn").activeSelf);
	}
}
