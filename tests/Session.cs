using UnityEngine;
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

	// A finger down on one object, moved onto another and lifted there without resting; returns the line printed last.
	public static string Slide(this Game game, Camera camera, string from, string to)
	{
		string line = null;
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Ended })
		{
			Input.touches = new[] { new Touch { position = camera.WorldToScreenPoint(GameObject.Find(phase == TouchPhase.Began ? from : to).transform.position), phase = phase } };
			line = game.Run("wait 0.02");
		}
		return line;
	}
}
