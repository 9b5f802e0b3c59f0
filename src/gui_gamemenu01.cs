/*
 * Drives the in-level menu and score display. Start resets the shared static score values, then
 * GameMenuSetUp places this object and the score text at the top corners of the view.
 * GameMenuSetUp finally sets gameMenuState, which gates all input in Update. A tap that begins and
 * ends on the same collider, as seen through gameMenuCamera, toggles pause, reloads the current
 * scene or returns to the front end; the Menu key also toggles pause and Escape also exits.
 * PointsText and ScoreText show the static values when called, and FinalScore stores the level
 * score in PlayerPrefs under a key chosen by lastLevel.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class gui_gamemenu01 : MonoBehaviour
{
   	private Vector2 downTouchPosition;
	private Vector2 upTouchPosition;

	public GameObject scoreText;
	/// <summary>
	/// These values are static, so other scripts read and set them through the class name, and they
	/// outlive a scene load until Start resets them.
	/// </summary>
	[System.NonSerialized]
	public static int pointsTextValue;
	[System.NonSerialized]
	public static int scoreTextValue;
	[System.NonSerialized]
	public static bool scoreSwitch = true;
	public GameObject pointsText;
	public GameObject gameMenuCamera;
	private GameObject player;
	public GameObject gameMenuSetupPlane;
	
	/// <summary>
	/// Stays false until GameMenuSetUp finishes, so Update ignores taps and keys until the menu has
	/// been positioned.
	/// </summary>
	[System.NonSerialized]
	public static bool gameMenuState;
	
	public GameObject pause;
	public GameObject reset;
	public GameObject exit;
	
	/// <summary>
	/// Selects the PlayerPrefs key in FinalScore from 0 to 3. Start does not reset it, so it keeps
	/// whatever value was last assigned.
	/// </summary>
	[System.NonSerialized]
	public static int lastLevel;
	
	void Start ()
	{
		scoreSwitch = true; // Incremental value display
		pointsTextValue = 0; // Temp Points
		scoreTextValue = 0; // Level Score
		GameMenuSetUp();
	}
	
	void Update ()
	{	
		if (gameMenuState)
		{
		
			if(Input.touchCount == 1)
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				downTouchPosition = Input.GetTouch(0).position;
				upTouchPosition = downTouchPosition;
			}
		
			if(Input.touchCount == 1)
			if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
			
				upTouchPosition = Input.GetTouch(0).position;
		
			if(Input.touchCount == 1)
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				// Rays go through gameMenuCamera rather than Camera.main, so the menu camera's
				// view decides what was tapped.
				Ray downTouchRay = gameMenuCamera.GetComponent<Camera>().ScreenPointToRay(downTouchPosition);
				RaycastHit downTouchRayHit = new RaycastHit();
				GameObject downSelection = null;
			
				Ray upTouchRay = gameMenuCamera.GetComponent<Camera>().ScreenPointToRay(upTouchPosition);
				RaycastHit upTouchRayHit = new RaycastHit();
				GameObject upSelection;
			
				if (Physics.Raycast(downTouchRay, out downTouchRayHit)) 
					downSelection = downTouchRayHit.collider.gameObject;
				
				if (Physics.Raycast(upTouchRay, out upTouchRayHit))
				{
					upSelection = upTouchRayHit.collider.gameObject;
				
					if(upSelection == downSelection)
					{
						if(upSelection == pause)
						{
							StartCoroutine(Pause());
						}
					
						if(upSelection == reset)
						{
							// timeScale is global, so it goes back to 1 before the reload;
							// otherwise a paused game would restart frozen.
							Time.timeScale = 1;
							Application.LoadLevel(Application.loadedLevel);
						}
						
						if(upSelection == exit)
						{
							FrontEnd();
						}
					}
				}
			}
					
			if (Input.GetKeyUp(KeyCode.Menu))
			{
				StartCoroutine(Pause());
			}
					
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				FrontEnd();
			}
		}
	}
	
	/// <summary>
	/// Toggles between paused (timeScale 0) and running. Any value other than exactly 1 counts as
	/// paused, so that path calls movement_player01.CalibrateGyro and sets the scale back to 1.
	/// </summary>
	public virtual IEnumerator Pause ()
	{
		if(Time.timeScale == 1)
		{
			Time.timeScale = 0;
		}
		
		else
		{
			movement_player01.CalibrateGyro();
			Time.timeScale = 1;	
		}
		
		yield return new WaitForSeconds(1);
	}
	
	public virtual void  FrontEnd ()
	{
		// Unpauses before loading the front end so that scene does not start at timeScale 0.
		Time.timeScale = 1;
		Application.LoadLevel("frontend01");
	}

	public virtual void  PointsText ()
	{
		if (scoreSwitch)
		{
			GameObject pointsTextLocalVariable;  // creates a variable to store the object being spawned.
			pointsTextLocalVariable = pointsText; // assigns the points text prefab to the variable.
			
			Quaternion rotation = Quaternion.identity;
			// The integer overload of Random.Range excludes its maximum, so each axis gets a tilt
			// from -30 to 29 degrees.
			rotation.eulerAngles = new Vector3(Random.Range(-30,30),Random.Range(-30,30),Random.Range(-30,30));
			TextMesh pointsTextMesh;
			pointsTextMesh = pointsTextLocalVariable.GetComponent(typeof(TextMesh)) as TextMesh;
			// The text is written onto the source object before Instantiate, so the clone is
			// created already showing the current pointsTextValue.
			pointsTextMesh.text = pointsTextValue.ToString(); 
			// The clone appears at a random offset from the camera position: up to 1.66 sideways,
			// up to 1 up or down, and 2 to 8 along world z. It is destroyed 1.25 seconds later.
			pointsTextLocalVariable = (GameObject)Instantiate(pointsTextLocalVariable,
									 gameMenuCamera.transform.position + new Vector3(Random.Range(-1.66f, 1.66f),Random.Range(-1f, 1f),Random.Range(2f, 8f)),
									 rotation);
									 
			Destroy(pointsTextLocalVariable, 1.25f);
		
		}
	}
	
	public virtual void  ScoreText ()
	{
		if (scoreSwitch)
		{
		
			TextMesh scoreTextMesh;
			scoreTextMesh = scoreText.GetComponent(typeof(TextMesh)) as TextMesh;
			scoreTextMesh.text = scoreTextValue.ToString(); 
			// Plays the default clip of the score text's Animation each time ScoreText runs with
			// scoreSwitch set.
			scoreText.GetComponent<Animation>().Play();
			
		}
	}
	
	public virtual void  GameMenuSetUp ()
	{
		int screenWidth = Screen.width;
		int screenHeight = Screen.height;
		
		// Screen coordinates start at the bottom left, so (0, height) is the top-left corner and
		// (width, height) the top-right. Each ray's hit point becomes a world position.
		Vector2 setupPositionRef = new Vector2(0,screenHeight);
    	Ray setupRef = gameMenuCamera.GetComponent<Camera>().ScreenPointToRay(setupPositionRef);
    	RaycastHit setupRefHit = new RaycastHit();
    	// If this ray hits nothing, the object keeps its current position; the score text below
    	// follows the same rule.
    	if (Physics.Raycast(setupRef, out setupRefHit))
    		transform.position = setupRefHit.point;
		
		Vector2 scorePositionRef = new Vector2(screenWidth, screenHeight);
		Ray scoreRef = gameMenuCamera.GetComponent<Camera>().ScreenPointToRay(scorePositionRef);
		RaycastHit scoreRefHit = new RaycastHit();
		if (Physics.Raycast(scoreRef, out scoreRefHit))
			scoreText.transform.position = scoreRefHit.point;
		
		Destroy(gameMenuSetupPlane);
		
		gameMenuState = true;
		Screen.sleepTimeout = -1; // always on
	}
	
	public virtual void  FinalScore ()
	{
		// A lastLevel outside 0 to 3 writes no score. gui_score01 reads these same "Current Score"
		// keys back.
		if(lastLevel == 0)
		{
			PlayerPrefs.SetInt("Current Score - Construction Zone", scoreTextValue);
		}
		
		if(lastLevel == 1)
		{
			PlayerPrefs.SetInt("Current Score - Skyrise", scoreTextValue);
		}
		
		if(lastLevel == 2)
		{
			PlayerPrefs.SetInt("Current Score - Cave", scoreTextValue);
		}
		
		if(lastLevel == 3)
		{
			PlayerPrefs.SetInt("Current Score - Slenderman", scoreTextValue);
		}
	}
}
