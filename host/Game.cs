/*
 * Turns typed commands into touches, tilt, keys or delivered collisions, steps fixed 0.02 s frames
 * and prints one status line per command. Run lets Act set the input and step all but the
 * command's last frame, steps that last frame itself, then reports, or prints quit once
 * Application.quitting is set. Frame empties touches and released keys after each step, so such
 * input lasts one frame while tilt stays until changed. Report moves AudioSource.played into
 * sounds, so each line lists only the clips played since the previous one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// Plays Unity's part: loads the levels, runs the frames, and turns typed commands into the player's input.
public class Game
{
	public static readonly string[] levels = { "frontend01", "constructionzone01", "skyrise01", "cave01", "slenderman01", "score01" };
	const float FrameTime = 0.02f;
	const string Usage = "commands: tap NAME, hold X Y S, tilt X Y Z, key menu|escape, hit TAG SPEED, floor, wait S";

	readonly TextWriter output;
	GameObject menuCamera; // the camera that the scene's menu raycasts with
	bool loaded;
	public bool over; // the game has quit
	public List<string> sounds = new List<string>(); // the clips played in the time that the last line reports

	public Game(TextWriter output)
	{
		this.output = output;
		Engine.Reset();
		Debug.output = output;
		Application.levels = levels;
		Application.builder = Build;
		// These are set before LoadLevel so that loading level 0 can reach Build; the Frame after
		// it lets the new scene start before the first report.
		Application.LoadLevel(0);
		Frame();
		Report();
	}

	// Runs one typed command and returns the line that it printed last.
	public string Run(string command)
	{
		string missing;
		try
		{
			// Doubled spaces give no empty words; an unmatched command, or a word that float.Parse
			// rejects, throws FormatException, which prints the usage and steps no frame.
			missing = Act(command.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		}
		catch (FormatException)
		{
			return Say(Usage);
		}
		// Every case looks up its objects before touching Input, so a missing one leaves no input
		// behind for a later frame.
		if (missing != null)
			return Say("no " + missing + " here");
		Frame();
		if (Application.quitting)
		{
			over = true;
			return Say("quit");
		}
		return Report();
	}

	// Sets the command's input and runs the frames before its last; returns a name or tag that no live object has.
	string Act(string[] words)
	{
		switch (words)
		{
			case ["tap", string name]:
				GameObject button = GameObject.Find(name);
				if (button == null)
					return name;
				// This is the button's screen point as the menu camera sees it; Began gets its own
				// frame and Ended gets Run's, so a tap spans two frames.
				Vector2 point = menuCamera.GetComponent<Camera>().WorldToScreenPoint(button.transform.position);
				Finger(point, TouchPhase.Began);
				Frame();
				Finger(point, TouchPhase.Ended);
				return null;
			case ["hold", string x, string y, string seconds]:
				Vector2 at = new Vector2(Number(x), Number(y));
				Finger(at, TouchPhase.Began);
				Frame();
				// hold 0 0 0.1 gives Round(0.1 / 0.02) = 5 Stationary frames between the Began
				// frame and Run's Ended frame, seven frames in all.
				for (int i = Frames(seconds); i > 0; i--)
				{
					Finger(at, TouchPhase.Stationary);
					Frame();
				}
				Finger(at, TouchPhase.Ended);
				return null;
			case ["tilt", string x, string y, string z]:
				Input.acceleration = new Vector3(Number(x), Number(y), Number(z));
				return null;
			case ["key", "menu"]:
				Input.keysUp.Add(KeyCode.Menu);
				return null;
			case ["key", "escape"]:
				Input.keysUp.Add(KeyCode.Escape);
				return null;
			case ["hit", string tag, string speed]:
				float strike = Number(speed);
				GameObject player = GameObject.FindWithTag("player"), obstacle = GameObject.FindWithTag(tag);
				if (player == null || obstacle == null)
					return player == null ? "player" : tag;
				// Each side receives the other object and an opposite vertical relative velocity:
				// speed 3 gives the player (0, 3, 0) and the obstacle (0, -3, 0).
				player.SendMessage("OnCollisionEnter", new Collision(obstacle, new Vector3(0, strike, 0)));
				obstacle.SendMessage("OnCollisionEnter", new Collision(player, new Vector3(0, -strike, 0)));
				return null;
			case ["floor"]:
				GameObject faller = GameObject.FindWithTag("player"), floor = GameObject.FindWithTag("shaftFloor");
				if (faller == null || floor == null)
					return faller == null ? "player" : "shaftFloor";
				faller.SendMessage("OnTriggerEnter", floor.GetComponent<Collider>());
				floor.SendMessage("OnTriggerEnter", faller.GetComponent<Collider>());
				return null;
			case ["wait", string seconds]:
				// Run steps the last frame, so this loop stops one short: wait 1 is 50 frames, 49
				// of them here; a wait that rounds to 0 still gets Run's one frame.
				for (int i = Frames(seconds); i > 1; i--)
					Frame();
				return null;
			default:
				throw new FormatException();
		}
	}

	static void Finger(Vector2 position, TouchPhase phase)
	{
		Input.touches = new[] { new Touch { position = position, phase = phase } };
	}

	static float Number(string word)
	{
		return float.Parse(word, NumberStyles.Float, CultureInfo.InvariantCulture);
	}

	static int Frames(string seconds)
	{
		return (int)Math.Round(Number(seconds) / FrameTime);
	}

	// One frame with this frame's input; a level loaded in it also gets its first frame, so that it has started.
	void Frame()
	{
		// The flag is cleared first so that only a Build inside this step adds the second step;
		// input is emptied before that step, so the new scene's first frame sees none.
		loaded = false;
		Engine.Step(FrameTime);
		Input.touches = new Touch[0];
		Input.keysUp.Clear();
		if (loaded)
			Engine.Step(FrameTime);
	}

	void Build(string level)
	{
		Say("load " + level);
		menuCamera = Scenes.Build(level);
		loaded = true;
	}

	string Report()
	{
		sounds = new List<string>(AudioSource.played);
		AudioSource.played.Clear();
		return Say(Status());
	}

	string Status()
	{
		string level = Application.loadedLevelName;
		if (level == "frontend01")
		{
			string[] infos = { "guideMainInfo", "guideDyingInfo", "guideControlsInfo" };
			return "frontend01 screen=" + GameObject.Find("Frontend").GetComponent<Animation>().lastPlayed
				+ " sound=" + (AudioListener.volume > 0 ? "on" : "off")
				+ " controls=" + (GameObject.Find("optionsTilt").GetComponent<Renderer>().material.name == "materialGreen" ? "tilt" : "touch")
				+ " guide=" + List(infos.Where(info => GameObject.Find(info).GetComponent<Renderer>().enabled));
		}
		if (level == "score01")
			return "score01 score=" + Text("scoreGui") + " high=" + Text("highScoreGui");
		Vector3 player = GameObject.FindWithTag("player").transform.position;
		return level + " score=" + Text("scoreText")
			+ " points=" + List(Engine.objects.Where(o => o.name == "pointsText(Clone)").Select(o => o.GetComponent<TextMesh>().text))
			+ " paused=" + (Time.timeScale == 0 ? "yes" : "no")
			+ " player=" + string.Format(CultureInfo.InvariantCulture, "{0:0.00},{1:0.00},{2:0.00}", player.x, player.y, player.z)
			+ " sounds=" + List(sounds);
	}

	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}

	static string List(IEnumerable<string> items)
	{
		string joined = string.Join(",", items);
		return joined == "" ? "-" : joined;
	}

	string Say(string line)
	{
		output.WriteLine(line);
		return line;
	}
}
