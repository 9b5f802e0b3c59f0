/*
 * Build maps each level name to a builder, which creates GameObjects, attaches the game's scripts,
 * fills their object fields and returns the camera in whose view the menu buttons sit, for Game to
 * turn button names into screen points. Wire runs on a script first and fills its sound and
 * material fields by reflection; the builder then sets the fields that need scene objects. Objects
 * get the names and tags that Game's commands and status line look up.
 */
using System.Reflection;
using UnityEngine;

// Builds each scene's objects in code, as the Unity editor's scenes would hold them, with blank placeholder art.
public static class Scenes
{
	/// <summary>
	/// These are also the tags that hit accepts; index i is placed at y = -10(i + 1), so
	/// staticObstacle sits at -10 and wiresObstacle at -70.
	/// </summary>
	static readonly string[] obstacleTags = { "staticObstacle", "rockObstacle", "dynamicObstacle", "glassObstacle", "metalObstacle", "woodObstacle", "wiresObstacle" };

	// Builds the level and returns the camera that its menu raycasts with.
	public static GameObject Build(string level)
	{
		switch (level)
		{
			case "frontend01": return FrontEnd();
			case "constructionzone01": return Level<game_main_constructionzone01, character_worker01>();
			case "skyrise01": return Level<game_main_skyrise01, character_angel01>();
			case "cave01": return Level<game_main_cave01, character_whore01>();
			case "slenderman01": return Level<game_main_slenderman01, character_slenderman01>();
			case "score01": return Score();
			default: throw new System.ArgumentException("no level " + level);
		}
	}

	static GameObject FrontEnd()
	{
		GameObject camera = MainCamera();
		GameObject frontEnd = new GameObject("Frontend");
		Animation animation = frontEnd.AddComponent<Animation>();
		// These are ten 0.5 s clips, each registered under its own name, such as
		// frontend_options_in01; Status prints the one played last.
		foreach (string screen in new[] { "main", "options", "play", "guide", "credits" })
			foreach (string way in new[] { "in", "out" })
				animation.AddClip(new AnimationClip("frontend_" + screen + "_" + way + "01", 0.5f), "frontend_" + screen + "_" + way + "01");
		frontEnd.AddComponent<AudioSource>();
		gui_frontend01 gui = Wire(frontEnd.AddComponent<gui_frontend01>());
		int slot = 0;
		// Every public GameObject field becomes a button named after the field, one grid slot
		// each, in the order GetFields returns them.
		foreach (FieldInfo field in typeof(gui_frontend01).GetFields())
			if (field.FieldType == typeof(GameObject))
				field.SetValue(gui, Button(field.Name, camera, slot++));
		// Buttons start with their renderer enabled, so only the main guide page is visible at
		// first and Status reports guide=guideMainInfo.
		gui.guideDyingInfo.GetComponent<Renderer>().enabled = false;
		gui.guideControlsInfo.GetComponent<Renderer>().enabled = false;
		return camera;
	}

	static GameObject Score()
	{
		GameObject camera = MainCamera();
		GameObject score = new GameObject("Score");
		score.AddComponent<AudioSource>();
		gui_score01 gui = Wire(score.AddComponent<gui_score01>());
		gui.scoreReplay = Button("scoreReplay", camera, 0);
		gui.scoreContinue = Button("scoreContinue", camera, 1);
		gui.scoreGui = Text("scoreGui");
		gui.highScoreGui = Text("highScoreGui");
		return camera;
	}

	static GameObject Level<TController, TCharacter>() where TController : MonoBehaviour, new() where TCharacter : MonoBehaviour, new()
	{
		GameObject player = Tagged("Player", "player", Vector3.zero);
		player.AddComponent<Rigidbody>();
		player.AddComponent<BoxCollider>();
		player.AddComponent<movement_player01>();
		player.AddComponent<TCharacter>();

		GameObject playerCamera = Tagged("Player Camera", "playerCamera", new Vector3(0, 10, 0));
		playerCamera.AddComponent<AudioSource>();
		camera_player01 follow = Wire(playerCamera.AddComponent<camera_player01>());
		follow.player = player.transform;
		follow.playerCamera = Animated("Shake", 0.5f);

		GameObject menuCamera = new GameObject("gameMenuCamera");
		// The menu camera is a thousand units off to the side, away from the player, floor and
		// obstacles, which all sit at x = 0.
		menuCamera.transform.position = new Vector3(1000, 0, 0);
		menuCamera.AddComponent<Camera>();
		GameObject gui = Tagged("GUI", "guiCamera", menuCamera.transform.position);
		gui_gamemenu01 menu = gui.AddComponent<gui_gamemenu01>();
		menu.gameMenuCamera = menuCamera;
		// The plane is five units ahead of the menu camera, nearer than the buttons at ten, so a
		// ray meeting both reaches the plane first.
		menu.gameMenuSetupPlane = Placed("gameMenuSetupPlane", menuCamera.transform.position + new Vector3(0, 0, 5));
		menu.gameMenuSetupPlane.AddComponent<BoxCollider>().size = new Vector3(40, 40, 0.1f);
		menu.pause = Button("pause", menuCamera, 0);
		menu.reset = Button("reset", menuCamera, 1);
		menu.exit = Button("exit", menuCamera, 2);
		// The text starts at 0 so the status line shows score=0 before any points; its 0.5 s
		// animation is the default clip.
		menu.scoreText = Animated(Text("scoreText"), 0.5f);
		menu.scoreText.GetComponent<TextMesh>().text = "0";
		// This is the original label; Status lists only the copies named pointsText(Clone), never
		// this one.
		menu.pointsText = Text("pointsText");

		GameObject fx = Tagged("FX Camera", "fxCamera", Vector3.zero);
		camera_fx01 fades = fx.AddComponent<camera_fx01>();
		fades.fadeInBlack = Animated("fadeInBlack", 1);
		fades.fadeOutWhite = Animated("fadeOutWhite", 1);

		// The floor command delivers its trigger through the shaftFloor tag; the level's
		// controller script rides on this object, 100 units below the player's start.
		GameObject floor = Tagged("Shaft Floor", "shaftFloor", new Vector3(0, -100, 0));
		floor.AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);
		floor.AddComponent<TController>();

		for (int i = 0; i < obstacleTags.Length; i++)
		{
			GameObject obstacle = Tagged(obstacleTags[i], obstacleTags[i], new Vector3(0, -10 * (i + 1), 0));
			obstacle.AddComponent<BoxCollider>();
			// Only glass and wood get the animation, kinematic body and fracture script; the other
			// five keep just a box collider.
			if (obstacleTags[i] == "glassObstacle" || obstacleTags[i] == "woodObstacle")
			{
				Animated(obstacle, 0.5f);
				obstacle.AddComponent<Rigidbody>().isKinematic = true;
				obstacle.AddComponent<obstacles_fracture01>();
			}
		}

		GameObject spawner = Placed("Shaft Spawner", new Vector3(0, -50, 0));
		spawner.AddComponent<shaft_spawner01>().prefabSections = new[] { Placed("section01", new Vector3(0, -1000, 0)), Placed("section02", new Vector3(0, -1000, 0)) };
		return menuCamera;
	}

	static GameObject MainCamera()
	{
		GameObject camera = Tagged("Main Camera", "MainCamera", Vector3.zero);
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Placed(string name, Vector3 position)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = position;
		return obj;
	}

	static GameObject Tagged(string name, string tag, Vector3 position)
	{
		GameObject obj = Placed(name, position);
		obj.tag = tag;
		return obj;
	}

	// A button in the camera's view, apart from the others: six to a row, ten units in front.
	static GameObject Button(string name, GameObject camera, int slot)
	{
		// Slot 0 sits at (-5, 3, 10) from the camera, slot 5 at (5, 3, 10), and slot 6 wraps to
		// (-5, 1, 10); 1.5-unit boxes 2 units apart leave 0.5 between them.
		GameObject button = Placed(name, camera.transform.position + new Vector3(-5 + 2 * (slot % 6), 3 - 2 * (slot / 6), 10));
		button.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 0.2f);
		button.AddComponent<Renderer>();
		return button;
	}

	static GameObject Text(string name)
	{
		GameObject text = new GameObject(name);
		text.AddComponent<TextMesh>();
		return text;
	}

	static GameObject Animated(string name, float length)
	{
		return Animated(new GameObject(name), length);
	}

	// Gives the object an animation whose default clip lasts that long.
	static GameObject Animated(GameObject obj, float length)
	{
		Animation animation = obj.AddComponent<Animation>();
		// The clip is both the default and registered under the object's name, so Play() and
		// Play(name) reach the same clip.
		animation.clip = new AnimationClip(obj.name, length);
		animation.AddClip(animation.clip, obj.name);
		return obj;
	}

	// Fills each sound and material field with a placeholder of the field's name; two sounds in each array.
	static T Wire<T>(T script) where T : MonoBehaviour
	{
		// Only public instance fields are filled and fields of other types are left as they are;
		// an array field gets two clips, named after it with 1 and 2 appended.
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, Sound(field.Name));
			else if (field.FieldType == typeof(AudioClip[]))
				field.SetValue(script, new[] { Sound(field.Name + "1"), Sound(field.Name + "2") });
			else if (field.FieldType == typeof(Material))
				field.SetValue(script, new Material { name = field.Name });
		return script;
	}

	// Half a second of silence.
	static AudioClip Sound(string name)
	{
		return AudioClip.Create(name, 22050, 1, 44100, false);
	}
}
