/*
 * Drives the run scene, level 1, and the blocks scene, level 2, through the GameTest helpers plus
 * a shared Crash. Each test seeds prefs or fires contacts, advances simulated time, then checks
 * positions, pieces, light, saved stats, Social requests and menus. The wait lengths pin when each
 * change happens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunJobTests : GameTest
{
	/// <summary>
	/// A trigger contact comes from the enemy's parent and a collision contact from Cubes. The
	/// parent is returned so a caller can check it later.
	/// </summary>
	internal static GameObject Crash()
	{
		GameObject body = EngineHost.Objects.First(g => g.activeInHierarchy && g.CompareTag("Enemies")), cubes = Find("Cubes");
		EngineHost.Contact("OnTriggerEnter", body.transform.parent.gameObject, cubes);
		EngineHost.Contact("OnCollisionEnter", cubes, body);
		return body.transform.parent.gameObject;
	}

	static void Pair(float she, float he)
	{
		Run(1);
		Assert.Equal(she, Find("Character_She").transform.localPosition.x, 2);
		Assert.Equal(he, Find("Character_He").transform.localPosition.x, 2);
	}

	/// <summary>
	/// The tests use x 100 for the left side and x 600 for the right.
	/// </summary>
	static Touch At(float x) { return new Touch { position = new Vector2(x, 640), phase = TouchPhase.Stationary }; }

	/// <summary>
	/// Holding left puts She at -3.5 and He at -1.4, and the Chaser follows to -3.5; a right touch
	/// mirrors this and plays the happy sound. Touches on both sides split the pair to ±3.5 with
	/// the sad sound. With no input they sit at ±1.05.
	/// </summary>
	[Fact]
	public void Job13_SteerThePair()
	{
		Load(1);
		Transform chaser = Find("Chaser").transform;
		EngineHost.Hold(KeyCode.LeftArrow, true);
		Pair(-3.5f, -1.4f);
		Assert.Equal(-3.5f, chaser.localPosition.x, 1);
		EngineHost.Hold(KeyCode.LeftArrow, false);
		EngineHost.Touch(At(600));
		Pair(1.4f, 3.5f);
		Assert.Equal(3.5f, chaser.localPosition.x, 1);
		Assert.True(Playing("WohooSound"));
		Assert.False(Playing("SadSound"));
		EngineHost.Touch(At(100), At(600));
		Pair(-3.5f, 3.5f);
		Assert.True(Playing("SadSound"));
		EngineHost.Touch();
		Pair(-1.05f, 1.05f);
		EngineHost.Hold(KeyCode.DownArrow, true);
		Pair(-3.5f, 3.5f);
		EngineHost.Hold(KeyCode.DownArrow, false);
		// 4.9 s after release the Chaser sits at z -3, and 0.8 s later it has fallen back to -5.5.
		Run(4.9f);
		Assert.Equal(-3, chaser.localPosition.z, 2);
		Run(0.8f);
		Assert.Equal(-5.5f, chaser.localPosition.z, 2);
	}

	[Fact]
	public void Job14_EndlessTrack()
	{
		Load(1);
		for (int i = 1; i < 4; i++)
		{
			GameObject w = Find("Waypoint" + i), p = w.GetComponentInChildren<ObjectChanger>().gameObject;
			Assert.Equal("Piece(Clone)", p.name);
			Assert.Equal("Orbs(Clone)", w.GetComponentInChildren<CollectiblePrefabChange>().name);
			Assert.NotNull(p.GetComponentInChildren<EnemyAnimScript>());
			Assert.NotNull(p.GetComponentInChildren<MushroomRotater>());
		}
		Assert.Null(Find("Waypoint0").GetComponentInChildren<ObjectChanger>());
		GameObject cubes = Find("Cubes"), start = Find("StartPiece"), way = Find("Waypoint1");
		GameObject piece = way.GetComponentInChildren<ObjectChanger>().gameObject, orbs = way.GetComponentInChildren<CollectiblePrefabChange>().gameObject;
		// The orbs are swapped for a fresh clone between 2.9 and 3.1 s. The start piece is gone by
		// 4.1 s as Waypoint0 gets a piece with an enemy, and the touched piece is replaced by 15.1
		// s.
		foreach (GameObject g in new[] { start, piece, orbs }) EngineHost.Contact("OnTriggerEnter", g, cubes);
		Run(2.9f);
		Assert.True(orbs.activeSelf);
		Run(0.2f);
		Assert.False(orbs.activeSelf);
		Assert.Equal("Orbs(Clone)", way.GetComponentInChildren<CollectiblePrefabChange>().name);
		Run(1);
		Assert.False(start.activeSelf);
		Assert.NotNull(Find("Waypoint0").GetComponentInChildren<ObjectChanger>().GetComponentInChildren<EnemyAnimScript>());
		Run(11);
		Assert.False(piece.activeSelf);
		GameObject fresh = way.GetComponentInChildren<ObjectChanger>().gameObject;
		Assert.NotNull(fresh.GetComponentInChildren<EnemyAnimScript>());
		Assert.NotNull(fresh.GetComponentInChildren<MushroomRotater>());
	}

	[Fact]
	public void Job15_EnemyAnimations()
	{
		// At wheel speed 14 the direction clip plays at speed 2 with its flame sound. The sound
		// stops by 5.1 s while the clip runs on, and by 6.1 s the take plays backwards.
		Load(1);
		Get<WheelRotateScript>("Wheel").rotationSpeed = 14;
		EnemyAnimScript enemy = Find("Waypoint1").GetComponentInChildren<EnemyAnimScript>();
		Animation anim = enemy.GetComponentInChildren<Animation>();
		AudioSource flame = enemy.GetComponentInChildren<AudioSource>();
		EngineHost.Contact("OnTriggerEnter", enemy.gameObject, Find("Cubes"));
		string clip = enemy.direction + "Anim";
		Assert.True(anim.IsPlaying(clip));
		Assert.Equal(2, anim[clip].speed);
		Assert.True(flame.isPlaying);
		Run(5.1f);
		Assert.False(flame.isPlaying);
		Assert.True(anim.IsPlaying(clip));
		Run(1);
		Assert.True(anim.IsPlaying("C4D Animation Take"));
		Assert.Equal(-1, anim["C4D Animation Take"].speed);
		anim.gameObject.SetActive(false);
		EngineHost.Contact("OnTriggerEnter", enemy.gameObject, Find("Cubes"));
		Assert.True(flame.isPlaying);
	}

	[Fact]
	public void Job16_LightDrainsOrbsRefillIt()
	{
		// From 0.3 the light falls to about 0.25 in 3 s, near 0.017 per second. The orb's 0.05
		// lifts it to 0.3, which lasts about 18 s, just inside the 18.5 s waited before Darkness.
		CryptoPlayerPrefs.SetFloat("Intensity", 0.3f);
		Load(1);
		Run(3);
		Light light = Get<Light>("Light");
		UISprite bar = Get<UISprite>("LightBar");
		Assert.Equal(0.25, bar.fillAmount, 2);
		Assert.Equal(0.25, light.intensity, 2);
		GameObject orb = Find("Waypoint1").GetComponentInChildren<CollectOrbs>().gameObject;
		EngineHost.Contact("OnTriggerEnter", orb, Find("Character_He"));
		Assert.Equal(0.3, bar.fillAmount, 2);
		Assert.Equal(0.3, light.intensity, 2);
		Assert.Equal(1, Get<ScoreManager>("Managers").GetScore());
		Assert.True(Playing("CollectingSound"));
		Assert.False(orb.GetComponentInChildren<ParticleRenderer>().enabled);
		Assert.Equal(1, Find("Character_He").GetComponentInChildren<ParticleSystem>().particleCount);
		Run(5.5f);
		Assert.Equal(1, Find("LightBarAnchor").transform.localScale.x);
		Run(1);
		Assert.True(Find("LightBarAnchor").transform.localScale.x > 1);
		Assert.Null(Find("Darkness"));
		Run(12);
		Assert.NotNull(Find("Darkness"));
		Assert.Equal(0, light.intensity);
		Run(1.6f);
		Assert.NotNull(Find("ContinueMenu"));
	}

	[Fact]
	public void Job17_DistanceAndAchievements()
	{
		// Distance reaches 31 in 1 + 1/30 s, about 30 per second, and the wheel has turned 31 * 7
		// / 30 ≈ 7.23 degrees about x.
		Load(1);
		Run(1);
		Assert.Equal("31", Text("Distance"));
		Assert.Equal(Quaternion.Euler(31 * 7 / 30f, 0, 0).x, Find("Wheel").transform.localRotation.x, 4);
		DistanceTextManager distance = Get<DistanceTextManager>("Distance");
		// Jumping to 2990 sends nothing within 0.2 s but the 3000 achievement by 1.2 s.
		distance.distance = 2990;
		Run(0.2f);
		Assert.Empty(Social.requests);
		Run(1);
		Assert.Equal(new[] { "progress YOUR_RUN_3000_ACHIEVEMENT_ID 100" }, Social.requests);
		distance.distance = 9990;
		Run(1);
		Assert.Contains("progress YOUR_RUN_10000_ACHIEVEMENT_ID 100", Social.requests);
		for (int i = 0; i < 500; i++) Get<ScoreManager>("Managers").AddScore();
		Crash();
		Assert.Contains("progress YOUR_COLLECT_500_ACHIEVEMENT_ID 100", Social.requests);
	}

	[Fact]
	public void Job18_Crash()
	{
		// The crash comes at 2 + 1/30 s, giving distance 61. The total becomes 100 + 61 = 161 and
		// 61 replaces the high score of 10.
		CryptoPlayerPrefs.SetInt("HighScore", 10);
		CryptoPlayerPrefs.SetInt("TotalDistance", 100);
		Load(1);
		Run(2);
		EngineHost.Contact("OnTriggerEnter", Find("Waypoint1").GetComponentInChildren<CollectOrbs>().gameObject, Find("Character_She"));
		Crash();
		int d = Get<DistanceTextManager>("Distance").distance;
		float fill = Get<UISprite>("LightBar").fillAmount;
		Quaternion wheel = Find("Wheel").transform.localRotation;
		Assert.Equal(61, d);
		Assert.Equal(d, CryptoPlayerPrefs.GetInt("Distance"));
		Assert.Equal(100 + d, CryptoPlayerPrefs.GetInt("TotalDistance"));
		Assert.Equal(1, CryptoPlayerPrefs.GetInt("Score"));
		Assert.Equal(fill, CryptoPlayerPrefs.GetFloat("Intensity"));
		Assert.Equal(d, CryptoPlayerPrefs.GetInt("HighScore"));
		Assert.Equal(new[] { "score YOUR_LIGHTS_LEADERBOARD_ID 1", "score YOUR_DISTANCE_LEADERBOARD_ID " + d }, Social.requests);
		Assert.True(Enumerable.Range(1, 3).All(i => Get<ParticleSystem>("HitEffect" + i).isPlaying));
		Assert.NotNull(Get<iTween>("Main Camera"));
		Assert.True(Playing("GolemHit") && Playing("GameOverSound"));
		Assert.False(Playing("GameMusic") || Playing("CubeRunSound"));
		Assert.False(Get<BoxCollider>("Pause").enabled || Get<BoxCollider>("Character_He").enabled);
		// For 1.4 s distance, light and wheel stay frozen with no menu; by 1.6 s the menu is up
		// and recording has stopped.
		Run(1.4f);
		Assert.Equal(d.ToString(), Text("Distance"));
		Assert.Equal(fill, Get<UISprite>("LightBar").fillAmount);
		Assert.Equal(wheel.x, Find("Wheel").transform.localRotation.x);
		Assert.Null(Find("ContinueMenu"));
		Assert.False(Everyplay.recordingStopped);
		Run(0.2f);
		Assert.NotNull(Find("ContinueMenu"));
		Assert.True(Everyplay.recordingStopped);
	}

	[Fact]
	public void Job19_Continue()
	{
		Load(1);
		GameObject enemy = Crash();
		Quaternion wheel = Find("Wheel").transform.localRotation;
		// Meanwhile the enemy is deactivated, the wheel turns 10 degrees more about x and both
		// colliders return.
		Run(1.6f);
		Assert.False(enemy.activeSelf);
		Assert.Equal((wheel * Quaternion.Euler(10, 0, 0)).x, Find("Wheel").transform.localRotation.x, 4);
		Assert.True(Get<BoxCollider>("Character_He").enabled && Get<BoxCollider>("Character_She").enabled);
		Click("Continue");
		Assert.Null(Find("ContinueMenu"));
		Assert.Equal(1, Get<UISprite>("LightBar").fillAmount);
		Assert.True(Playing("GameMusic"));
		Assert.True(Get<BoxCollider>("Pause").enabled);
		string d = Text("Distance");
		Run(1);
		Assert.NotEqual(d, Text("Distance"));
		Assert.True(Get<UISprite>("LightBar").fillAmount < 1);
		Assert.True(Get<Light>("Light").intensity < 1);
		Crash();
		// Even with the time scale at 0, the menu appears. The gemless second continue opens the
		// shop, and within 5 s the game-over menu follows.
		Time.timeScale = 0;
		Run(1.6f);
		Click("Continue");
		Assert.NotNull(Find("Shop"));
		Assert.NotNull(Find("ContinueMenu"));
		Run(5);
		Assert.Null(Find("ContinueMenu"));
		Assert.NotNull(Find("GameOverMenu"));
	}

	[Fact]
	public void Job20_RestartAndBack()
	{
		Load(1);
		GameObject cubes = Find("Cubes");
		Crash();
		Run(1.6f);
		Click("Decline");
		Time.timeScale = 0;
		// Restart resets a zero time scale at once and reloads on the next frame.
		Click("Restart");
		Assert.NotNull(Find("RestartLoading"));
		Assert.Equal(1, Time.timeScale);
		EngineHost.Frame(1f / 30);
		Assert.Equal(1, EngineHost.LoadedLevel);
		Assert.NotSame(cubes, Find("Cubes"));
		// After 62 s Restart opens the shop; with a gem saved it neither loads nor opens the shop
		// and only jolts.
		Run(62);
		Click("Decline");
		Click("Restart");
		Assert.NotNull(Find("Shop"));
		CryptoPlayerPrefs.SetInt("GemScore", 1);
		Click("Restart");
		Run(0.1f);
		Assert.NotEqual(Vector3.one, Find("Restart").transform.localScale);
		Assert.Null(Find("RestartLoading"));
		Time.timeScale = 0;
		Click("Back");
		Assert.Equal(1, Time.timeScale);
		EngineHost.Frame(1f / 30);
		Assert.Equal(0, EngineHost.LoadedLevel);
	}

	[Fact]
	public void Job21_BlocksMode()
	{
		// The first scoring hit adds nothing, and the first Block keeps time running while the
		// Chaser nears. Limit scoring hits push it back 2.5, and a second Block stops time and
		// shows both buttons.
		Load(2);
		GameObject cube = Find("Cube");
		Transform chaser = Find("Chaser").transform;
		Action<string> hit = n => EngineHost.Contact("OnTriggerEnter", cube, Find(n));
		hit("scoreBlocks");
		Assert.Equal(0, Get<ColliderControl>("Cube").score);
		hit("Block");
		Assert.Equal(1, Time.timeScale);
		Run(1);
		Assert.True(chaser.localPosition.z > -3);
		float z = chaser.localPosition.z;
		for (int i = 0; i < Get<smallcubeCollision>("Cube").limit; i++) hit("scoreBlocks");
		Run(1);
		Assert.Equal(z - 2.5f, chaser.localPosition.z, 2);
		hit("Block");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Get<GUITexture>("ContinueButton").enabled && Get<GUITexture>("RestartButton").enabled);
		// Only a left touch while the cube stays in the left lane starts a camera tween.
		Run(1.2f);
		Assert.Null(Get<iTween>("Main Camera"));
		EngineHost.Touch(At(600));
		EngineHost.Contact("OnTriggerStay", Find("leftLane"), cube);
		Assert.Null(Get<iTween>("Main Camera"));
		EngineHost.Touch(At(100));
		EngineHost.Contact("OnTriggerStay", Find("leftLane"), cube);
		Assert.NotNull(Get<iTween>("Main Camera"));
	}

	[Fact]
	public void Job22_FriendsPictures()
	{
		Load(0);
		PictureFromFacebook fb = Get<PictureFromFacebook>("Facebook");
		fb.FriendIDs.AddRange(new[] { "1", "2", "3" });
		fb.FriendNames.AddRange(new[] { "Ann", "Bob", "Cem" });
		fb.EventsAfterLogin();
		Run(2.9f);
		Assert.ThrowsAny<ArgumentException>(() => fb.GetFacebookTexture());
		Run(1);
		HashSet<string> seen = new HashSet<string>();
		for (int i = 0; i < 30; i++)
		{
			string url = fb.GetFacebookTexture().name, name = fb.GetFacebookProfileName();
			Assert.Equal("http://graph.facebook.com/" + fb.FriendIDs[fb.FriendNames.IndexOf(name)] + "/picture?type=large", url);
			seen.Add(name);
		}
		Assert.Equal(3, seen.Count);
	}
}
