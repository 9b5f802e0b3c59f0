using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	static readonly string[] obstacleTags = { "staticObstacle", "rockObstacle", "dynamicObstacle", "glassObstacle", "metalObstacle", "woodObstacle", "wiresObstacle" };
	readonly Game game = new Game(TextWriter.Null);

	static Transform Tagged(string tag)
	{
		return GameObject.FindWithTag(tag).transform;
	}

	static Vector3 Velocity()
	{
		return Tagged("player").GetComponent<Rigidbody>().velocity;
	}

	// The sounds of a hit: the obstacle's material, the wires too, and the heavy one on a heavy hit.
	static IEnumerable<string> Sounds(string tag, bool heavy)
	{
		yield return tag == "rockObstacle" ? "rockImpact" : tag == "glassObstacle" ? "glassImpact" : "bodyImpact";
		if (tag == "wiresObstacle")
			yield return "wiresImpact";
		if (heavy)
			yield return "heavyImpact";
	}

	[Fact]
	public void TheInGameMenuIsSetUpAtTheTopCornersOfItsCamerasView()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		Camera menuCamera = GameObject.Find("gameMenuCamera").GetComponent<Camera>();
		Vector3 menu = menuCamera.WorldToScreenPoint(Tagged("guiCamera").position);
		Vector3 score = menuCamera.WorldToScreenPoint(GameObject.Find("scoreText").transform.position);
		Assert.Equal((0, 640), ((int)System.Math.Round(menu.x), (int)System.Math.Round(menu.y)));
		Assert.Equal((960, 640), ((int)System.Math.Round(score.x), (int)System.Math.Round(score.y)));
		Assert.Null(GameObject.Find("gameMenuSetupPlane"));
		Assert.Equal(-1, Screen.sleepTimeout);
	}

	[Theory]
	[InlineData("playLevel01")]
	[InlineData("playLevel02")]
	[InlineData("playLevel03")]
	[InlineData("playLevel04")]
	public void EachCharacterScoresEveryObstacleByTheSpeedOfTheHit(string level)
	{
		game.Play("tap mainPlay", "tap " + level);
		foreach ((float speed, int times) in new[] { (10f, 1), (12.5f, 1), (13f, 3), (15f, 3), (20f, 9) })
		{
			int score = 0;
			foreach (string tag in obstacleTags)
			{
				int points = (tag == "staticObstacle" || tag == "rockObstacle" ? 50 : 100) * times;
				score += points;
				Assert.Contains(" score=" + score + " points=" + points + " ", game.Play("wait 1.3", "hit " + tag + " " + speed));
				Assert.Equal(Sounds(tag, times == 9), game.sounds.Select(clip => clip.TrimEnd('1', '2')));
			}
			game.Run("tap reset");
		}
		Assert.Contains(" points=100 ", game.Play("hit metalObstacle 10", "wait 1.2"));
		Assert.Contains(" points=- ", game.Run("wait 0.04"));
	}

	[Theory]
	[InlineData("playLevel01")]
	[InlineData("playLevel02")]
	[InlineData("playLevel03")]
	[InlineData("playLevel04")]
	public void AHitOfSevenAndAHalfOrLessScoresNothingAndAnObstacleScoresOnce(string level)
	{
		game.Play("tap mainPlay", "tap " + level);
		Assert.Contains(" score=900 ", game.Run("hit dynamicObstacle 20"));
		Assert.Contains(" score=900 ", game.Run("hit nullObstacle 20"));
		foreach (string tag in obstacleTags.Where(tag => tag != "dynamicObstacle"))
			Assert.Contains(" score=900 ", game.Run("hit " + tag + " 7.5"));
	}

	[Fact]
	public void ThePauseButtonAndTheMenuKeyFreezeAndResumeTheGameRecalibratingTilt()
	{
		game.Play("tap mainOptions", "tap optionsTilt", "tap mainPlay", "tap playLevel03");
		Assert.Contains(" paused=no ", game.Slide(GameObject.Find("gameMenuCamera").GetComponent<Camera>(), "pause", "reset"));
		Assert.Contains(" paused=yes ", game.Run("tap pause"));
		Assert.Contains(" player=0.00,0.00,0.00 ", game.Play("tilt 0.5 0 -0.87", "wait 0.5"));
		Assert.Contains(" paused=no ", game.Run("key menu"));
		Assert.Contains(" player=0.00,0.00,0.00 ", game.Run("wait 0.5"));
		Assert.Contains(" paused=yes ", game.Run("key menu"));
		Assert.Contains(" paused=no ", game.Run("tap pause"));
	}

	[Fact]
	public void ResetReloadsTheLevelBeingPlayedWithItsScoreBackToZero()
	{
		Assert.Contains(" score=300 ", game.Play("tap mainPlay", "tap playLevel02", "hit metalObstacle 13"));
		Assert.StartsWith("skyrise01 score=0 points=- paused=no ", game.Play("tap pause", "tap reset"));
		Assert.Equal("metalObstacle", Tagged("metalObstacle").gameObject.name);
	}

	[Fact]
	public void TheExitButtonAndEscapeReturnToTheFrontEnd()
	{
		Assert.StartsWith("frontend01 ", game.Play("tap mainPlay", "tap playLevel01", "tap exit"));
		Assert.StartsWith("frontend01 ", game.Play("tap mainPlay", "tap playLevel01", "key escape"));
	}

	[Theory]
	[InlineData("playLevel01", "constructionzone01", "Construction Zone")]
	[InlineData("playLevel02", "skyrise01", "Skyrise")]
	[InlineData("playLevel03", "cave01", "Cave")]
	[InlineData("playLevel04", "slenderman01", "Slenderman")]
	public void TheShaftFloorEndsTheLevelAndShowsTheScoreScreenAfterThreeSeconds(string button, string level, string key)
	{
		game.Play("tap mainPlay", "tap " + button, "hit rockObstacle 20", "wait 1.3");
		Assert.EndsWith(" sounds=endLevelImpact", game.Run("floor"));
		Assert.Equal(450, PlayerPrefs.GetInt("Current Score - " + key));
		Assert.True(GameObject.Find("fadeOutWhite").GetComponent<Animation>().isPlaying);
		Assert.Contains(" score=450 points=- ", game.Run("hit staticObstacle 20"));
		Assert.Contains(" paused=no ", game.Run("tap pause"));
		Assert.StartsWith(level + " ", game.Run("wait 2.9"));
		Assert.StartsWith("score01 score=450 ", game.Run("wait 0.1"));
	}

	[Fact]
	public void TouchPushesThePlayerTowardsTheFingerAndTiltTheWayTheDeviceLeans()
	{
		game.Play("tap mainPlay", "tap playLevel01", "hold 780 620 0.1");
		Assert.True(Velocity().x > 0);
		Assert.Equal(Velocity().x, Velocity().z, 3);

		game.Play("tap exit", "tap mainOptions", "tap optionsTilt", "tap mainPlay", "tap playLevel01", "tilt 0.3 -0.4 -0.87");
		Assert.True(Velocity().x > 0);
		Assert.Equal(-0.75f, Velocity().x / Velocity().z, 3);
	}

	[Fact]
	public void TiltWithinTheDeadZoneFromRestDoesNotPush()
	{
		game.Play("tap mainOptions", "tap optionsTilt", "tap mainPlay", "tap playLevel01");
		Assert.Contains(" player=0.00,0.00,0.00 ", game.Play("tilt 0.19 -0.19 -0.96", "wait 0.5"));
		Assert.DoesNotContain(" player=0.00,0.00,0.00 ", game.Play("tilt 0.21 0 -0.98", "wait 0.5"));
	}

	[Fact]
	public void PastNineAndAHalfThePlayerIsPushedBackAndItIsHeldWithinNine()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		Transform player = Tagged("player");
		Rigidbody body = player.GetComponent<Rigidbody>();
		foreach (Vector3 side in new[] { new Vector3(1, 0, 0), new Vector3(-1, 0, 0), new Vector3(0, 0, 1), new Vector3(0, 0, -1) })
		{
			player.position = side * 9.3f;
			game.Run("wait 0.02");
			Assert.Equal(side * 9, player.position);
			Assert.Equal(Vector3.zero, body.velocity);

			player.position = side * 9.7f;
			game.Run("wait 0.02");
			Assert.Equal(-3, body.velocity.x * side.x + body.velocity.z * side.z, 4);
			Assert.Equal(8.94f, player.position.x * side.x + player.position.z * side.z, 4);
			body.velocity = Vector3.zero;
		}
	}

	[Fact]
	public void ThePlayerCameraFollowsThePlayerDampingItsHeightAndLooksAtIt()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		Assert.Contains("musicTrack", game.sounds);
		Transform camera = Tagged("playerCamera"), player = Tagged("player");
		player.position = new Vector3(3, -20, 4);
		float height = camera.position.y;
		game.Run("wait 0.02");
		Assert.Equal((3f, 4f), (camera.position.x, camera.position.z));
		Assert.Equal(height + (-18 - height) * 0.08f, camera.position.y, 4);
		Assert.Equal(-1, (camera.rotation * new Vector3(0, 0, 1)).y, 4);
	}

	[Fact]
	public void AShakeDoesNotRestartWhileShaking()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		Animation shake = GameObject.Find("Shake").GetComponent<Animation>();
		game.Run("hit staticObstacle 10");
		Assert.True(shake.isPlaying);
		game.Play("wait 0.3", "hit rockObstacle 10", "wait 0.2");
		Assert.False(shake.isPlaying);
	}

	[Fact]
	public void EveryClipOfAnImpactArrayGetsPlayed()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		camera_player01 sounds = Tagged("playerCamera").GetComponent<camera_player01>();
		for (int i = 0; i < 40; i++)
		{
			sounds.BodyImpactSFX();
			sounds.HeavyImpactSFX();
			sounds.RockImpactSFX();
			sounds.GlassImpactSFX();
			sounds.WiresImpactSFX();
		}
		game.Run("wait 0.02");
		foreach (string array in new[] { "body", "heavy", "rock", "glass", "wires" })
			Assert.Subset(game.sounds.ToHashSet(), new HashSet<string> { array + "Impact1", array + "Impact2" });
	}

	[Fact]
	public void TheFxCameraFadesInFromBlackAtTheStartAndOutToWhiteAtTheEnd()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		Assert.True(GameObject.Find("fadeInBlack").GetComponent<Animation>().isPlaying);
		game.Run("wait 0.9");
		Assert.NotNull(GameObject.Find("fadeInBlack"));
		game.Run("wait 0.1");
		Assert.Null(GameObject.Find("fadeInBlack"));
		Animation fadeOut = GameObject.Find("fadeOutWhite").GetComponent<Animation>();
		Assert.False(fadeOut.isPlaying);
		game.Run("floor");
		Assert.True(fadeOut.isPlaying);
	}

	[Fact]
	public void ABreakableObstacleHitByThePlayerTurnsDynamicBreaksAndIsRemoved()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		foreach (string tag in new[] { "glassObstacle", "woodObstacle" })
		{
			GameObject obstacle = GameObject.FindWithTag(tag);
			game.Run("hit " + tag + " 10");
			Assert.False(obstacle.GetComponent<Rigidbody>().isKinematic);
			Assert.True(obstacle.GetComponent<Animation>().isPlaying);
			game.Run("wait 0.4");
			Assert.NotNull(GameObject.Find(tag));
			game.Run("wait 0.1");
			Assert.Null(GameObject.Find(tag));
		}
	}

	[Fact]
	public void ARandomSectionAppearsAtTheSpawnerInOneOfFourRotations()
	{
		game.Play("tap mainPlay", "tap playLevel01");
		GameObject section = Engine.objects.Single(o => o.name == "section01(Clone)" || o.name == "section02(Clone)");
		Assert.Equal(GameObject.Find("Shaft Spawner").transform.position, section.transform.position);
		Vector3 angles = section.transform.rotation.eulerAngles;
		Assert.Equal((0, 0), ((int)System.Math.Round(angles.x) % 360, (int)System.Math.Round(angles.z) % 360));
		Assert.Contains((int)System.Math.Round(angles.y) % 360, new[] { 0, 90, 180, 270 });
	}
}
