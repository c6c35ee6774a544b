/*
 * Pins run-scene rules with helpers that read the score, fire trigger contacts and find orbs. The
 * tests reuse RunJobTests.Crash, then check gems, score, light and Social requests after
 * continues, repeated hits and recycled pieces.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunRuleTests : GameTest
{
	static int Score() { return Get<ScoreManager>("Managers").GetScore(); }
	static void Hit(GameObject a, string b) { EngineHost.Contact("OnTriggerEnter", a, Find(b)); }
	static GameObject Orb(int way) { return Find("Waypoint" + way).GetComponentInChildren<CollectOrbs>().gameObject; }

	/// <summary>
	/// Continues cost 0, then 1, then 2 gems. From 2 gems the third is refused with 1 left and
	/// succeeds once 2 are saved.
	/// </summary>
	[Fact]
	public void ContinueCostRisesByOneGemEachTime()
	{
		CryptoPlayerPrefs.SetInt("GemScore", 2);
		Load(1);
		foreach (int gems in new[] { 2, 1 })
		{
			RunJobTests.Crash();
			Run(1.6f);
			Click("Continue");
			Assert.Equal(gems, CryptoPlayerPrefs.GetInt("GemScore"));
		}
		RunJobTests.Crash();
		Run(1.6f);
		Click("Continue");
		Assert.NotNull(Find("ContinueMenu"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("GemScore"));
		CryptoPlayerPrefs.SetInt("GemScore", 2);
		Click("Continue");
		Assert.Null(Find("ContinueMenu"));
		Assert.Equal(0, CryptoPlayerPrefs.GetInt("GemScore"));
	}

	/// <summary>
	/// Three hits score once and add 0.05 light, and the orb scores again only after its group is
	/// reactivated.
	/// </summary>
	[Fact]
	public void OrbScoresOncePerActivation()
	{
		CryptoPlayerPrefs.SetFloat("Intensity", 0.5f);
		Load(1);
		GameObject orb = Orb(1), orbs = orb.transform.parent.gameObject;
		float fill = Get<UISprite>("LightBar").fillAmount;
		Hit(orb, "Character_He");
		Hit(orb, "Character_He");
		Hit(orb, "Character_She");
		Assert.Equal(1, Score());
		Assert.Equal(fill + 0.05f, Get<UISprite>("LightBar").fillAmount, 4);
		do
		{
			Hit(Find("Waypoint1").GetComponentInChildren<CollectiblePrefabChange>().gameObject, "Cubes");
			Run(3.1f);
		} while (!orbs.activeSelf);
		Assert.True(orb.GetComponentInChildren<ParticleRenderer>().enabled);
		Hit(orb, "Character_He");
		Assert.Equal(2, Score());
	}

	/// <summary>
	/// The distance board gets the saved 1000, not the shorter run.
	/// </summary>
	[Fact]
	public void HighScoreKeptOnlyWhenBeaten()
	{
		CryptoPlayerPrefs.SetInt("HighScore", 1000);
		Load(1);
		RunJobTests.Crash();
		Assert.Equal(1000, CryptoPlayerPrefs.GetInt("HighScore"));
		Assert.Contains("score YOUR_DISTANCE_LEADERBOARD_ID 1000", Social.requests);
	}

	/// <summary>
	/// Each distance achievement is sent once, and 499 orbs fall short of 500.
	/// </summary>
	[Fact]
	public void AchievementsUnlockOnceAtTheirThresholds()
	{
		Load(1);
		Get<DistanceTextManager>("Distance").distance = 2990;
		Run(2);
		Get<DistanceTextManager>("Distance").distance = 9990;
		Run(2);
		for (int i = 0; i < 499; i++) Get<ScoreManager>("Managers").AddScore();
		RunJobTests.Crash();
		Assert.Equal(new[] { "progress YOUR_RUN_3000_ACHIEVEMENT_ID 100", "progress YOUR_RUN_10000_ACHIEVEMENT_ID 100" }, Social.requests.Where(r => r.StartsWith("progress")));
	}

	/// <summary>
	/// During game over, orbs score nothing and a respawned orb's collider is off.
	/// </summary>
	[Fact]
	public void NothingIsCollectedDuringGameOverUntilTheContinue()
	{
		Load(1);
		RunJobTests.Crash();
		Hit(Orb(1), "Character_He");
		Hit(Find("Waypoint2").GetComponentInChildren<CollectiblePrefabChange>().gameObject, "Cubes");
		Run(3.1f);
		GameObject fresh = Orb(2);
		Assert.False(fresh.collider.enabled);
		Assert.Equal(0, Score());
		Assert.Equal(0, Find("Character_He").GetComponentInChildren<ParticleSystem>().particleCount);
		Click("Continue");
		Run(0.1f);
		Hit(Orb(1), "Character_He");
		Hit(fresh, "Character_He");
		Assert.Equal(2, Score());
	}

	/// <summary>
	/// From 0.02 light the decline path is open by 3 s. Recharge spends the gem, saves Intensity 1
	/// and holds the charge flag until the bar is full.
	/// </summary>
	[Fact]
	public void InGameRechargeReadiesTheRestart()
	{
		CryptoPlayerPrefs.SetFloat("Intensity", 0.02f);
		CryptoPlayerPrefs.SetInt("GemScore", 1);
		Load(1);
		Run(3);
		Click("Decline");
		Click("Recharge");
		Assert.Equal("0", Text("GameOverGems"));
		Assert.Equal(1, CryptoPlayerPrefs.GetFloat("Intensity"));
		Assert.True(ClickOnFire.isChargeButtonPushed);
		Run(3.5f);
		Assert.Equal(1, Get<UISprite>("LightBar").fillAmount);
		Assert.False(ClickOnFire.isChargeButtonPushed);
		GameObject cubes = Find("Cubes");
		Click("Restart");
		EngineHost.Frame(1f / 30);
		Assert.NotSame(cubes, Find("Cubes"));
	}

	/// <summary>
	/// Triggering repeats until the first piece returns, and it must hold exactly one enemy and one
	/// mushroom.
	/// </summary>
	[Fact]
	public void AReturningPieceGivesBackItsEnemyAndEnv()
	{
		Load(1);
		GameObject piece = Find("Waypoint1").GetComponentInChildren<ObjectChanger>().gameObject;
		do
		{
			Hit(Find("Waypoint1").GetComponentInChildren<ObjectChanger>().gameObject, "Cubes");
			Run(15.1f);
		} while (!piece.activeSelf);
		Assert.Single(piece.GetComponentsInChildren<EnemyAnimScript>());
		Assert.Single(piece.GetComponentsInChildren<MushroomRotater>());
	}

	/// <summary>
	/// Continue after darkness clears Darkness and restores and saves full light.
	/// </summary>
	[Fact]
	public void AContinueAfterDarknessLightsTheRunAgain()
	{
		CryptoPlayerPrefs.SetFloat("Intensity", 0.02f);
		Load(1);
		Run(3);
		Click("Continue");
		Assert.Null(Find("Darkness"));
		Assert.Equal(1, Get<Light>("Light").intensity);
		Assert.Equal(1, CryptoPlayerPrefs.GetFloat("Intensity"));
	}
}
