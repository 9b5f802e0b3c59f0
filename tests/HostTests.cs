using System.IO;
using Xunit;

public class HostTests
{
	[Fact]
	public void TypedCommandsPlayALevelThroughToTheScoreScreenAndBack()
	{
		StringWriter output = new StringWriter();
		Game game = new Game(output);
		Assert.StartsWith("frontend01 ", output.ToString().Split('\n')[1]);
		Assert.StartsWith("cave01 score=0 ", game.Play("tap mainPlay", "tap playLevel03"));
		Assert.StartsWith("cave01 score=150 ", game.Run("hit rockObstacle 13"));
		Assert.Equal("no rockObstacle here", game.Run("hit rockObstacle 13"));
		Assert.Equal("score01 score=150 high=150", game.Play("floor", "wait 3.5"));
		Assert.StartsWith("frontend01 ", game.Play("tap scoreContinue", "wait 1"));
		Assert.Contains("load cave01\n", output.ToString());
		Assert.Contains("load score01\n150\n", output.ToString());
		Assert.StartsWith("commands: ", game.Run("jump"));
	}
}
