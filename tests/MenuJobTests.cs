/*
 * Drives the menu scene, level 0, through the GameTest helpers, with further checks in levels 1
 * and 2. Each test seeds prefs or library state, then loads a scene so its Start runs. It then
 * clicks, holds keys or advances simulated time and checks objects, prefs, sounds and recorded
 * requests. The scene reads prefs at start, so they must be set before Load. Many waits come in
 * pairs, one just short of an event and one just past it, to pin when the event fires.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class MenuJobTests : GameTest
{
	/// <summary>
	/// Intensity 0 dims Play to 0.2 alpha. With no gems Play opens the shop, and with a gem but no
	/// light it only jolts its scale. Once the Jar has spent the gem and the bar has filled, Play
	/// shows loading and stops the menu music.
	/// </summary>
	[Fact]
	public void Job01_StartARun()
	{
		CryptoPlayerPrefs.SetFloat("Intensity", 0);
		Load(0);
		Assert.Equal(0.2f, Get<UISprite>("Play").alpha);
		Click("Play");
		Assert.NotNull(Find("Shop"));
		Click("CloseShop");
		CryptoPlayerPrefs.SetInt("GemScore", 1);
		Click("Play");
		Run(0.1f);
		Assert.Null(Find("Shop"));
		Assert.Null(Find("Loading"));
		Assert.NotEqual(Vector3.one, Find("Play").transform.localScale);
		Click("Jar");
		Run(4);
		Click("Play");
		Assert.True(Find("Loading").activeSelf);
		Assert.False(Playing("MenuMusic"));
		// At 1.9 s Play has faded out but level 0 is still loaded; by 2.1 s level 1 is.
		Run(1.9f);
		Assert.Equal(0, Get<UISprite>("Play").alpha);
		Assert.Equal(0, EngineHost.LoadedLevel);
		Run(0.2f);
		Assert.Equal(1, EngineHost.LoadedLevel);
	}

	/// <summary>
	/// The gem is spent and Intensity is saved as 1 at the click, while the bar takes up to 4 s to
	/// fill.
	/// </summary>
	[Fact]
	public void Job02_RechargeTheLightWithAGem()
	{
		CryptoPlayerPrefs.SetInt("GemScore", 1);
		CryptoPlayerPrefs.SetFloat("Intensity", 0);
		Load(0);
		Assert.Equal("1", Text("GemCount"));
		UISprite bar = Get<UISprite>("LightBar");
		Click("Jar");
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.Equal("0", Text("GemCount"));
		Assert.Equal(1f, CryptoPlayerPrefs.GetFloat("Intensity"));
		Assert.True(Playing("MenuJarOfLight"));
		Run(4);
		Assert.Equal(1f, bar.fillAmount);
		Assert.Null(Find("Shop"));
		// With no light and no gems, the same click opens the shop.
		CryptoPlayerPrefs.SetFloat("Intensity", 0);
		Load(0);
		Click("Jar");
		Assert.NotNull(Find("Shop"));
	}

	/// <summary>
	/// Counting the 1/30 s load frame, the label reads 29 at about 0.53 s. There is no gem at 28.53
	/// s and one by 29.53 s, after which the timer stays gone.
	/// </summary>
	[Fact]
	public void Job03_FreeGemAfterACountdown()
	{
		Load(0);
		Assert.NotNull(Find("EnergyTimerBackground"));
		Run(0.5f);
		Assert.Equal("29", Text("EnergyTimerLabel"));
		Run(28);
		Assert.Equal("0", Text("GemCount"));
		Run(1);
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.Equal("1", Text("GemCount"));
		Assert.Null(Find("EnergyTimer"));
		Run(1);
		Assert.Null(Find("EnergyTimer"));
	}

	/// <summary>
	/// At 0.3 s SFX has begun to grow while Music is still at scale 0, and by 1.8 s the buttons are
	/// full size with colliders on.
	/// </summary>
	[Fact]
	public void Job04_Settings()
	{
		Load(0);
		Click("Settings");
		Run(0.3f);
		Assert.True(Find("SFX").transform.localScale.x > 0);
		Assert.Equal(0, Find("Music").transform.localScale.x);
		Run(1.5f);
		Assert.True(Find("Tutorial").transform.localScale == Vector3.one);
		Assert.True(Get<BoxCollider>("Music").enabled);
		// Flags are read with the opposite default, so a missing key cannot pass.
		Click("Music");
		Assert.Equal("musicoff", Get<UISprite>("MusicIcon").spriteName);
		Assert.False(CryptoPlayerPrefsX.GetBool("MusicOn", true));
		Assert.False(Playing("MenuMusic"));
		Click("Music");
		Assert.Equal("musicon", Get<UISprite>("MusicIcon").spriteName);
		Assert.True(CryptoPlayerPrefsX.GetBool("MusicOn", false));
		Assert.True(Playing("MenuMusic"));
		Click("SFX");
		Assert.Equal("sfxoff", Get<UISprite>("SFXIcon").spriteName);
		Assert.False(CryptoPlayerPrefsX.GetBool("SFXOn", true));
		Click("Lang");
		Assert.Equal("langen", Get<UISprite>("LangIcon").spriteName);
		Assert.False(CryptoPlayerPrefsX.GetBool("LangTR", true));
		Get<AudioSource>("ButtonSound").Stop(); // the last click's sound has ended
		// With SFX off, closing plays no click, disables colliders at once and shrinks the buttons
		// to zero within 1.5 s.
		Click("Settings");
		Assert.False(Playing("ButtonSound"));
		Assert.False(Get<BoxCollider>("SFX").enabled);
		Run(1.5f);
		Assert.True(Find("Music").transform.localScale == Vector3.zero);
	}

	/// <summary>
	/// Opens and closes on the same staggered timing as Settings; Leaderboards asks Social for its
	/// UI and Info toggles the info tab.
	/// </summary>
	[Fact]
	public void Job05_SocialGroup()
	{
		Load(0);
		Click("Social");
		Run(0.3f);
		Assert.True(Find("Syritia").transform.localScale.x > 0);
		Assert.Equal(0, Find("Leaderboards").transform.localScale.x);
		Run(1.5f);
		Assert.True(Find("Leaderboards").transform.localScale == Vector3.one);
		Click("Leaderboards");
		Assert.Contains("leaderboard UI", Social.requests);
		Click("Info");
		Assert.NotNull(Find("InfoTab"));
		Click("Info");
		Assert.Null(Find("InfoTab"));
		Click("Social");
		Assert.False(Get<BoxCollider>("Info").enabled);
		Run(1.5f);
		Assert.True(Find("Syritia").transform.localScale == Vector3.zero);
	}

	/// <summary>
	/// Without internet reachability Unibiller stays uninitialised, so prices are blank and no
	/// purchase starts.
	/// </summary>
	[Fact]
	public void Job06_ShopAndPurchases()
	{
		Load(0);
		Click("OpenShop");
		Click("LightPack01");
		Click("RemoveAds");
		Assert.Equal("", Text("Price01"));
		Assert.Empty(Unibiller.purchasesStarted);
		Assert.False(Unibiller.Initialised);
		Click("CloseShop");
		Assert.Null(Find("Shop"));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		foreach (string id in InAppManager.inAppIDs)
			Unibiller.AddItem(new PurchasableItem { Id = id, priceInLocalCurrency = 2.99m, isoCurrencySymbol = "USD" });
		Load(0);
		Assert.True(Unibiller.Initialised);
		Click("OpenShop");
		Assert.Equal("2.99 USD", Text("Price03"));
		Click("LightPack01");
		Click("LightPack02");
		Click("LightPack03");
		Click("RemoveAds");
		// Equality after four clicks means inAppIDs holds the three pack IDs in LightPack01 to 03
		// order.
		Assert.Equal(InAppManager.inAppIDs.Append("syritia.game.lovecubes.inapp.removeads"), Unibiller.purchasesStarted);
		// Gems come only on completion: 450 for the three packs together, which also set the
		// ads-off flag.
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("GemScore"));
		foreach (string id in InAppManager.inAppIDs)
			Unibiller.CompletePurchase(id);
		Assert.Equal(450, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.True(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted"));
	}

	/// <summary>
	/// The backend rows carry ad frequencies 3 and 7. With InAppPurchaseCompleted set, no banner
	/// shows and both show calls do nothing.
	/// </summary>
	[Fact]
	public void Job07_Ads()
	{
		Parse.ParseObject full = Parse.ParseObject.CreateWithoutData("Variables", "GoL4uRbfWw"), video = Parse.ParseObject.CreateWithoutData("Variables", "959AMuMcM8");
		full["AdFrequency"] = 3;
		video["AdFrequency"] = 7;
		full.SaveAsync();
		video.SaveAsync();
		CryptoPlayerPrefsX.SetBool("InAppPurchaseCompleted", true);
		Load(0);
		AdManager.Instance.showFullAd();
		AdManager.Instance.showUnityAds();
		Assert.False(AdMobAndroid.bannerShowing);
		Assert.Equal(0, AdMobAndroid.interstitialsShown + UnityEngine.Advertisements.Advertisement.shown);
		CryptoPlayerPrefsX.SetBool("InAppPurchaseCompleted", false);
		// With the flag cleared, load shows the banner and preloads an interstitial; each
		// showFullAd shows one.
		Load(0);
		AdManager ads = AdManager.Instance;
		Assert.True(AdMobAndroid.bannerShowing && AdMobAndroid.interstitialLoaded);
		ads.CloseBanner();
		ads.showFullAd();
		ads.showUnityAds();
		Assert.False(AdMobAndroid.bannerShowing);
		Assert.Equal(1, AdMobAndroid.interstitialsShown);
		ads.showFullAd();
		Assert.Equal(2, AdMobAndroid.interstitialsShown);
		Assert.Equal(1, UnityEngine.Advertisements.Advertisement.shown);
		// The limits arrive asynchronously, so the test polls for up to 2000 ms for 3 and 7.
		Assert.True(SpinWait.SpinUntil(() => ads.FullAdLimit == 3 && ads.UnityAdsLimit == 7, 2000));
	}

	/// <summary>
	/// Resources are summed per reference, 5 + 2 = 7 gems, and DISABLE_ADS sets the ads-off flag.
	/// </summary>
	[Fact]
	public void Job08_RemoteOffers()
	{
		Load(0);
		Batch.Offer offer = new Batch.Offer();
		offer.Resources.Add(new Batch.Resource { Reference = "GEM", Quantity = 5 });
		offer.Resources.Add(new Batch.Resource { Reference = "GEM", Quantity = 2 });
		offer.Features.Add(new Batch.Feature { Reference = "DISABLE_ADS" });
		Find("Managers").GetComponent<Batch.BatchPlugin>().Unlock.Deliver(offer);
		Assert.Equal(7, CryptoPlayerPrefs.GetInt("GemScore"));
		Assert.True(CryptoPlayerPrefsX.GetBool("InAppPurchaseCompleted"));
	}

	[Fact]
	public void Job09_Quit()
	{
		Load(0);
		Run(1);
		Assert.False(EngineHost.QuitRequested);
		EngineHost.Hold(KeyCode.Escape, true);
		Run(0.1f);
		Assert.True(EngineHost.QuitRequested);
	}

	/// <summary>
	/// The tint has no channel at 1 and the fade starts at 0.1 alpha; delay and duration are only
	/// bounded, not fixed.
	/// </summary>
	[Fact]
	public void Job10_SceneDressing()
	{
		Load(0);
		TweenAlpha fade = Get<TweenAlpha>("Ornament1");
		Color color = Get<UISprite>("Ornament1").color;
		Assert.True(color.r != 1 && color.g != 1 && color.b != 1 && fade.from == 0.1f);
		Assert.InRange(fade.delay, 0, 4);
		Assert.InRange(fade.duration, 0.4f, 1.4f);
		Load(1);
		EngineHost.Frame(1f / 30);
		Assert.Equal(new float[] { 0, 14, 28, 42 }, EngineHost.Objects.Where(g => g.name.StartsWith("RoadSide(")).Select(g => g.transform.position.z));
		Assert.NotEqual(1, Find("Mushrooms(Clone)").transform.localRotation.w);
		imageSetter face = Find("Waypoint1").GetComponentInChildren<imageSetter>();
		Assert.Contains(face.GetComponent<Animator>().runtimeAnimatorController, face.FaceAnimators);
		Assert.True(Find("Moon").transform.position == new Vector3(0, 0.4142136f, 0));
		Assert.NotNull(Find("Glow"));
		// The road echo w reaches 1 between about 3 and 3.5 s. It does so again in the next 3 to
		// 3.5 s after the test zeroes it.
		Material road = Get<ColorChanging>("Road").ChangeableMaterials[0];
		Run(3);
		Assert.Equal(0, road.GetVector("_echoRGBA").w);
		Run(0.5f);
		Assert.Equal(1, road.GetVector("_echoRGBA").w);
		road.SetVector("_echoRGBA", new Vector4());
		Run(3);
		Assert.Equal(0, road.GetVector("_echoRGBA").w);
		Run(0.5f);
		Assert.Equal(1, road.GetVector("_echoRGBA").w);
	}

	/// <summary>
	/// Loading at width 1080 and restoring 720 before the check shows the scale is set at load. 5 *
	/// 1080 / 1280 = 4.21875, and 4.21875 / 2.814634 ≈ 1.4989.
	/// </summary>
	[Fact]
	public void Job11_ScreenFittingAndCameraDrag()
	{
		Load(0);
		Assert.True(Find("Logo").transform.localScale == Vector3.one);
		Screen.width = 1080;
		Load(0);
		Screen.width = 720;
		Assert.Equal(5 * 1080f / 1280 / 2.814634f, Find("Logo").transform.localScale.x, 4);
		Load(2);
		Camera ui = Get<Camera>("UI Camera");
		Assert.True(ui.rect == new Rect(0.5f, 0, 0.5f, 0.5f) && ui.orthographicSize == 0.5f);
		// With BottomRight moved and the mouse over it, the UI camera's viewport rises to y 0.25
		// with height 0.25 and its size halves from 0.5.
		Find("BottomRight").transform.localPosition = new Vector3(2.8125f, -2.5f, 0);
		EngineHost.Mouse(new Vector3(100, 0, 0));
		Run(0.1f);
		Assert.True(ui.rect == new Rect(0.5f, 0.25f, 0.5f, 0.25f) && ui.orthographicSize == 0.25f);
		Transform pan = Find("Main Camera").transform;
		Assert.Equal(1, pan.localRotation.w);
		// The drag is anchored at (100, 0). Moving to (200, 40) is 100 px right and 40 px up, so
		// Euler(-2, 5, 0) means 0.05 degrees per pixel.
		EngineHost.Hold(KeyCode.Mouse0, true);
		Run(0.1f);
		EngineHost.Mouse(new Vector3(200, 40, 0));
		Run(0.1f);
		Quaternion expected = Quaternion.Euler(-2, 5, 0);
		Assert.Equal(new[] { expected.x, expected.y, expected.z }, new[] { pan.localRotation.x, pan.localRotation.y, pan.localRotation.z }, (a, b) => System.Math.Abs(a - b) < 1e-5f);
	}

	[Fact]
	public void Job12_LabelButton()
	{
		// Copy puts the Giver text into Display, upper-cased while A is held.
		Load(2);
		Click("Copy");
		Assert.Equal(Text("Giver"), Text("Display"));
		Get<UILabel>("Giver").text = "Bye";
		EngineHost.Hold(KeyCode.A, true);
		Click("Copy");
		Assert.Equal("BYE", Text("Display"));
	}
}
