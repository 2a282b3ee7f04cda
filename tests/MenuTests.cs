/*
 * Checks the level 0 menu: its start-up music and tweens, the play, rate and options buttons, the
 * exit dialog opened by Back, and the ad calls. Each test gets a fresh menu from Game's
 * constructor and asserts on positions, GameManager fields and the lines the stubs print.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void MenuStartsWithMusicDriftingCloudsAndButtonsInPlace()
	{
		Assert.Contains("BgSound", Printed);
		// Game's constructor left countr at 3 and ct true; starting the menu is expected to clear
		// both.
		Assert.Equal(0, GameManager.Instance.countr);
		Assert.False(GameManager.Instance.ct);
		Run("wait 3");
		Assert.True(Of("cloud3").position.x > -5.9f);
		At("title", -1.97f, 0.25f);
		At("play", 2.69f, -0.78f);
		Assert.Equal(3.83f, Of("options").position.x, 2);
		// rate starts at -7.05, five units below -2.05; the range also admits positions up to 0.05
		// above that resting point.
		Assert.InRange(Of("rate").position.y, -2.05f, -2f);
		Run("wait 0.3");
		Assert.True(Of("play").localScale.x > 1 && Of("title").localScale.x > 1);
	}

	[Fact]
	public void PlayLoadsTheRoom()
	{
		Assert.Contains("level 5", Run("tap play", "wait 0.3"));
		Assert.NotNull(Object.FindObjectOfType<scene1>());
		Assert.True(Of("w1").localScale.x < 1);
		Assert.Equal(0.5f, GameObject.Find("tap").GetComponent<tk2dSprite>().color.a);
		Assert.False(GameObject.Find("tap").GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void RateAndMoreGamesOpenTheMarket()
	{
		Assert.Contains("open market://details?id=com.example.cleanroom", Run("tap rate"));
		Assert.Contains("open market://search?q=pub:Sample Publisher One", Run("tap options"));
	}

	[Fact]
	public void ExitDialogBlocksTheMenuUntilClosed()
	{
		Run("back", "wait 1");
		At("ExitDialog", 0, 0);
		string blocked = Run("tap play", "tap rate", "tap options", "wait 0.1");
		Assert.DoesNotContain("level", blocked);
		Assert.DoesNotContain("open", blocked);
		Run("tap BtnNo", "wait 1");
		At("ExitDialog", 10, 0);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Run("back", "wait 1");
		Assert.Contains("open market://details?id=com.example.cleanroom", Run("tap BtnRate", "wait 1"));
		At("ExitDialog", 10, 0);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Assert.Contains("quit", Run("back", "tap BtnYes"));
		Assert.True(Application.quit);
	}

	[Fact]
	public void AdsStartOnceThenShowAndHide()
	{
		Assert.Single(Printed.Split('\n'), line => line.StartsWith("banner sample-banner shown at Bottom"));
		// A reloaded menu is expected to print no second banner.
		Application.LoadLevel(0);
		Assert.DoesNotContain("banner", Run("wait 0.1"));
		TsAdsManager ads = GameObject.Find("menu").GetComponent<TsAdsManager>();
		Assert.Contains("banner sample-banner shown", After(ads.VisibleAdmob));
		Assert.Contains("banner sample-banner hidden", After(ads.HideAdmob));
		Assert.Contains("unity video sample-unity", After(TsAdsManager.ShowUnityAd));
		Assert.Contains("chartboost interstitial Default", After(TsAdsManager.ShowChartboost));
	}

	[Fact]
	public void TopBannerAndInterstitialWhenUnityAdsAreNotReady()
	{
		TsAdsManager ads = GameObject.Find("menu").GetComponent<TsAdsManager>();
		ads.BannerPosition = AMPosition.Top;
		ads.PSUnityID = "";
		// An empty Unity id makes the stub's IsReady false, and clearing FirstTimeFlag lets the
		// re-sent Start set up the ads again.
		TsAdsManager.FirstTimeFlag = false;
		Assert.Contains("banner sample-banner shown at Top", After(() => ads.gameObject.SendMessage("Start")));
		Assert.Contains("interstitial sample-interstitial", After(TsAdsManager.ShowUnityAd));
	}
}
