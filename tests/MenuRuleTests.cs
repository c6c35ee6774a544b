/*
 * Pins edge rules of the menu scene that the job tests leave open. Each test seeds prefs, loads
 * level 0, drives clicks, purchases, offers or time, then checks saved values and objects.
 */
using System.Threading;
using UnityEngine;
using Xunit;

public class MenuRuleTests : GameTest
{
	/// <summary>
	/// Spending the granted gem brings the timer back within 0.1 s, and another 31 s grant exactly
	/// one gem again.
	/// </summary>
	[Fact]
	public void EnergyCountdownGrantsOneGemAndRestartsOnceItIsSpent()
	{
		Load(0);
		Run(31);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("GemScore"));
		GemManager.Instance.SpendGem(1);
		Run(0.1f);
		Assert.NotNull(Find("EnergyTimer"));
		Run(31);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.Null(Find("EnergyTimer"));
	}

	/// <summary>
	/// Of three gems, only the first click spends one. A click at 1 s while the bar fills and one
	/// after it is full both leave 2, and with no gems but a half bar the Jar opens no shop.
	/// </summary>
	[Fact]
	public void JarRefusesAGemWhileFillingOrFullAndWithLightLeftOpensNoShop()
	{
		CryptoPlayerPrefs.SetInt("GemScore", 3);
		CryptoPlayerPrefs.SetFloat("Intensity", 0);
		Load(0);
		UISprite bar = Get<UISprite>("LightBar");
		Click("Jar");
		Run(1);
		Click("Jar");
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("GemScore"));
		Run(3);
		Click("Jar");
		Assert.Equal(2, CryptoPlayerPrefs.GetInt("GemScore"));
		CryptoPlayerPrefs.SetInt("GemScore", 0);
		bar.fillAmount = 0.5f;
		Click("Jar");
		Assert.Null(Find("Shop"));
	}

	[Fact]
	public void SavedOffFlagsSetTheIconsAndKeepMusicOffAtStart()
	{
		CryptoPlayerPrefsX.SetBool("MusicOn", false);
		CryptoPlayerPrefsX.SetBool("SFXOn", false);
		CryptoPlayerPrefsX.SetBool("LangTR", false);
		Load(0);
		Click("Settings");
		Run(0.1f);
		Assert.False(Playing("MenuMusic"));
		Assert.Equal("musicoff", Get<UISprite>("MusicIcon").spriteName);
		Assert.Equal("sfxoff", Get<UISprite>("SFXIcon").spriteName);
		Assert.Equal("langen", Get<UISprite>("LangIcon").spriteName);
	}

	[Fact]
	public void CompletedAdRemovalAddsNoGemsButTurnsAdsOff()
	{
		Load(0);
		Unibiller.CompletePurchase("syritia.game.lovecubes.inapp.removeads");
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.True(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted"));
	}

	[Fact]
	public void AdLimitsKeepTheirDefaultsWithoutBackendRows()
	{
		Load(0);
		// The sleep gives the asynchronous fetch time to finish, so 2 and 10 are what remain with
		// no backend rows.
		Thread.Sleep(200);
		Assert.Equal(2, AdManager.Instance.FullAdLimit);
		Assert.Equal(10, AdManager.Instance.UnityAdsLimit);
	}

	/// <summary>
	/// References match exactly: lower-case gem and NO_ADS grant nothing.
	/// </summary>
	[Fact]
	public void UnknownOfferReferencesAreIgnored()
	{
		Load(0);
		Batch.Offer offer = new Batch.Offer();
		offer.Resources.Add(new Batch.Resource { Reference = "gem", Quantity = 5 });
		offer.Features.Add(new Batch.Feature { Reference = "NO_ADS" });
		Find("Managers").GetComponent<Batch.BatchPlugin>().Unlock.Deliver(offer);
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.False(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted"));
	}
}
