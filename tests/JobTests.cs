using UnityEngine;
using Xunit;

/// <summary>One test a job, played from the main menu.</summary>
public class JobTests : GameTest
{
	[Fact]
	public void StartOpensMainMenuWithBannerAndSoundIcon()
	{
		Assert.Equal("MainMenu(Clone)", TopPanel);
		Assert.Contains("ad: banner", output.ToString());
		Assert.True(Find("SoundOn").activeSelf);
		Assert.False(Find("SoundOff").activeSelf);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Play("tap Sound");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Find("SoundOff").activeSelf);
		Assert.False(Find("SoundOn").activeSelf);
		Assert.DoesNotContain("sound: button click", output.ToString());

		Play("tap Sound");
		Assert.Equal(1, AudioListener.volume);
		Assert.True(Find("SoundOn").activeSelf);
		Assert.False(Find("SoundOff").activeSelf);
		Assert.Contains("sound: button click", output.ToString());
	}

	[Fact]
	public void PrivacyPolicyOpensAndGoesBack()
	{
		Play("tap PrivacyPolicy");
		Assert.Equal("PrivacyPolicy(Clone)", TopPanel);
		Play("tap Back");
		Assert.Equal("MainMenu(Clone)", TopPanel);
		Assert.Single(scene.navigation.panelStack);
	}

	[Fact]
	public void PlayThenPickACharacter()
	{
		Play("tap Play");
		Assert.Equal("SelectionScene(Clone)", TopPanel);
		Play("tap 2");
		Assert.Equal(2, GameManager.Instance.characterSelectionIndex);
		Assert.Equal("SpaPanel(Clone)", TopPanel);
	}

	[Fact]
	public void SpaStepsLeadToMakeup()
	{
		ToSpa("0");
		Play(SpaSteps);
		foreach (string step in new[] { "Soap", "Shower", "Towel", "Pimple", "MaskBrush", "MaskDrop" })
			Assert.True(Find("Ticks/" + step).activeSelf, step);
		Assert.Equal(1, Find("Face/CucumberMask").GetComponent<UIWidget>().alpha);
		Assert.True(Find("Next").activeSelf);
		Play("tap Next");
		Assert.Equal("MakeOverPanel(Clone)", TopPanel);
		Assert.True(Find("Characters/Character0").activeSelf);
	}

	[Fact]
	public void MakeupAppliesDeletesAndGoesOn()
	{
		ToMakeup();
		Assert.True(Find("Grids/Blushon").activeSelf);
		Play("tap Menu/EyeShadows");
		Assert.False(Find("Grids/Blushon").activeSelf);
		Assert.True(Find("Grids/EyeShadows").activeSelf);

		Play("tap Grids/EyeShadows/2", "tap Menu/Blushon", "tap Grids/Blushon/1", "tap Menu/Lipstick", "tap Grids/Lipstick/0",
			"tap Menu/Lens", "tap Grids/Lens/1", "tap Menu/EyeBrows", "tap Grids/EyeBrows/7");
		Assert.Equal("EyeShadows/2", TextureOf("Face/EyeShadows"));
		Assert.Equal("Blushon/1", TextureOf("Face/Blushon"));
		Assert.Equal("Lips/0", TextureOf("Face/Lips"));
		Assert.Equal("Lens/1", TextureOf("Face/Lens"));
		Assert.Equal("EyeBrows/7", TextureOf("Face/EyeBrows"));

		Play("tap BlushonDelete");
		Assert.Null(TextureOf("Face/Blushon"));
		Assert.Equal("EyeShadows/2", TextureOf("Face/EyeShadows"));
		Play("tap EyeShadowDelete");
		Assert.Null(TextureOf("Face/EyeShadows"));
		Assert.Equal("Lips/0", TextureOf("Face/Lips"));

		Play("tap Done");
		Assert.False(Find("Done").activeSelf);
		Assert.Equal(600, Find("Grids").transform.localPosition.x);
		Play("tap Next");
		Assert.Equal("DressupPanel(Clone)", TopPanel);
	}

	[Fact]
	public void LockedItemOpensPopupAndRewardUnlocksIt()
	{
		ToMakeup();
		Assert.True(Find("Grids/Blushon/5/Lock").activeSelf);
		Play("tap Grids/Blushon/5");
		Assert.Equal("WatchVideoPopup(Clone)", TopPanel);
		Assert.Equal("Blushon", Find("ItemName").GetComponent<UILabel>().text);
		Assert.Equal("Blushon/5", TextureOf("ItemTexture"));

		WatchVideo();
		Assert.Equal("MakeOverPanel(Clone)", TopPanel);
		Assert.False(GameManager.Instance.blushonDictionary["5"].isLocked);
		Assert.False(Find("Grids/Blushon/5/Lock").activeSelf);
		Play("tap Grids/Blushon/5");
		Assert.Equal("Blushon/5", TextureOf("Face/Blushon"));
	}

	[Fact]
	public void DressupWearsEachSlotAndGoesOn()
	{
		ToDressup("1");
		Assert.Equal("Dressup/Hairs/6", TextureOf("Body/Hairs"));
		Assert.Equal(6, GameManager.Instance.hairsIndex);

		Play("tap Menu/Dress");
		Assert.True(Find("Grids/Dress").activeSelf);
		Play("tap Grids/Dress/2", "tap Menu/Earings", "tap Grids/Earings/1", "tap Menu/Hairs", "tap Grids/Hairs/0",
			"tap Menu/Misc", "tap Grids/Misc/2", "tap Menu/Necklace", "tap Grids/Necklace/2", "tap Menu/Shoes", "tap Grids/Shoes/1");
		Assert.False(Find("Grids/Dress").activeSelf);
		Assert.Equal("Dressup/Dresses/2", TextureOf("Body/Dress"));
		Assert.Equal("Dressup/Earings/1", TextureOf("Body/Earings"));
		Assert.Equal("Dressup/Hairs/0", TextureOf("Body/Hairs"));
		Assert.Equal("Dressup/Misc/2", TextureOf("Body/Bracelet"));
		Assert.Equal("Dressup/Necklace/2", TextureOf("Body/Necklace"));
		Assert.Equal("Dressup/Shoes/1", TextureOf("Body/Shoes"));
		GameManager game = GameManager.Instance;
		Assert.Equal(new[] { 2, 1, 0, 2, 2, 1 }, new[] { game.dressupIndex, game.earingsIndex, game.hairsIndex, game.breslateIndex, game.necklaceIndex, game.shoesIndex });

		Play("tap Next");
		Assert.Equal("FinalPhotoPanel(Clone)", TopPanel);
	}

	[Fact]
	public void FinalPhotoRebuildsTheLookThenShowsAdSharesAndGoesBack()
	{
		ToDressup("2");
		Play("tap Menu/Dress", "tap Grids/Dress/1", "tap Next");
		Assert.True(Find("Characters/Character2").activeSelf);
		Assert.Equal("Dressup/Dresses/1", TextureOf("Body/Dress"));
		Assert.Equal("Dressup/Hairs/8", TextureOf("Body/Hairs"));
		Assert.Null(TextureOf("Body/Shoes"));

		Assert.DoesNotContain("ad: interstitial", output.ToString());
		Play("wait 1.9");
		Assert.DoesNotContain("ad: interstitial", output.ToString());
		Play("wait 0.1");
		Assert.Contains("ad: interstitial GAMEOVER", output.ToString());

		Play("tap Share", "tap MoreGames");
		Assert.Contains("share: Hey, Checkout this awesome game, its just amazing.", output.ToString());

		Play("tap NextCharacter");
		Assert.Equal("SelectionScene(Clone)", TopPanel);
		Assert.Equal(2, scene.navigation.panelStack.Count);
		Play("tap 0");
		Play(SpaSteps);
		Play("tap Next", "tap Next", "tap Next", "tap Home");
		Assert.Equal("MainMenu(Clone)", TopPanel);
		Assert.Single(scene.navigation.panelStack);
	}
}
