using System.IO;
using UnityEngine;
using Xunit;

public class ScoreTests
{
	readonly Game game = new Game(TextWriter.Null);

	[Fact]
	public void TheHighScoreIsRaisedWhenBeatenAndKeptWhenNot()
	{
		Assert.Equal("score01 score=450 high=450", game.Play("tap mainPlay", "tap playLevel02", "hit staticObstacle 20", "floor", "wait 3.5"));
		Assert.Equal("score01 score=50 high=450", game.Play("tap scoreContinue", "wait 1", "tap mainPlay", "tap playLevel02", "hit staticObstacle 10", "floor", "wait 3.5"));
		Assert.Equal(450, PlayerPrefs.GetInt("High Score - Skyrise"));
		Assert.Equal("score01 score=900 high=900", game.Play("tap scoreContinue", "wait 1", "tap mainPlay", "tap playLevel02", "hit dynamicObstacle 20", "floor", "wait 3.5"));
	}

	[Fact]
	public void ReplayGoesBackIntoTheLastLevelAndContinueToTheFrontEndEachAfterItsSound()
	{
		game.Play("tap mainPlay", "tap playLevel04", "floor", "wait 3.5");
		game.Slide(Camera.main, "scoreReplay", "scoreContinue");
		Assert.Empty(game.sounds);
		Assert.StartsWith("score01 ", game.Run("tap scoreReplay"));
		Assert.Equal(new[] { "menuReplayAudio" }, game.sounds);
		Assert.StartsWith("score01 ", game.Run("wait 0.4"));
		Assert.StartsWith("slenderman01 score=0 ", game.Run("wait 0.1"));

		game.Play("floor", "wait 3.5");
		Assert.StartsWith("score01 ", game.Run("tap scoreContinue"));
		Assert.Equal(new[] { "menuForwardAudio" }, game.sounds);
		Assert.StartsWith("score01 ", game.Run("wait 0.4"));
		Assert.StartsWith("frontend01 ", game.Run("wait 0.1"));
	}
}
