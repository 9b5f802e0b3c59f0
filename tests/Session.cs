using Xunit;

// The engine stand-in and the scripts keep their state in statics: one game at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Session
{
	// Runs the typed commands in turn and returns the line printed last.
	public static string Play(this Game game, params string[] commands)
	{
		string line = null;
		foreach (string command in commands)
			line = game.Run(command);
		return line;
	}
}
