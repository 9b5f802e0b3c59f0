/*
 * Runs the end-of-level score screen. Start applies the saved sound setting, starts the music and
 * reads the level index from "Last Level Played". It then loads that level's current and high
 * scores, raising the stored high score when the current one matches or beats it, and writes both
 * numbers into the text meshes. Update turns a tap that starts and ends on the same collider into
 * Replay or Continue; each one starts a coroutine that plays a sound, waits for its length and
 * loads a scene. sfxToPlay also acts as a latch, so once it is set, further taps are ignored.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class gui_score01 : MonoBehaviour
{
	private GameObject mainCamera;
	
	private Vector2 downTouchPosition;
	private Vector2 upTouchPosition;
	
	public GameObject scoreReplay;
	public GameObject scoreContinue;
	public GameObject scoreGui;
	public GameObject highScoreGui;
	
	/// <summary>
	/// Level index from 0 to 3 that selects the score keys and the replay scene. Any other value
	/// leaves both scores at 0, and ReplayLevel then loads nothing.
	/// </summary>
	private int lastLevel;
	private int currentScore;
	private int highScore;
	public AudioClip scoreMusicAudio;
	private AudioClip sfxToPlay;
	public AudioClip menuForwardAudio;
	public AudioClip menuReplayAudio;
	private int audioVolume;
	
	void Awake()
	{
		SetScreenRatio();
	}
	
	void Start ()
	{
		// Time.timeScale is global and survives scene loads; it must be 1 here because the
		// coroutines below wait in scaled time.
		Time.timeScale = 1;
		
		audioVolume = PlayerPrefs.GetInt("Audio Volume");
		
		// 0 means sound on and 1 means muted; any other value leaves the listener volume
		// unchanged.
		if (audioVolume == 0)
		{
			AudioListener.volume = 1f;
		}
		
		if (audioVolume == 1)
		{
			AudioListener.volume = 0f;
		}
		
		PlayMusic();
		
		lastLevel = PlayerPrefs.GetInt("Last Level Played");
		
		// Construction Zone Scores
		if(lastLevel == 0)
		{
			currentScore = PlayerPrefs.GetInt("Current Score - Construction Zone");
			highScore = PlayerPrefs.GetInt("High Score - Construction Zone");
			
			// Example: a current score of 120 against a stored high of 90 writes 120, while 80
			// leaves 90 in place. Equal scores rewrite the same value.
			if (currentScore >= highScore)
			{
				PlayerPrefs.SetInt("High Score - Construction Zone", currentScore);		
			}
			
			// Reading the key back gives the value to display, whether or not it was just
			// replaced.
			highScore = PlayerPrefs.GetInt("High Score - Construction Zone");
			
			Debug.Log(currentScore);
		}
		
		// Skyrise Scores
		if(lastLevel == 1)
		{
			currentScore = PlayerPrefs.GetInt("Current Score - Skyrise");
			highScore = PlayerPrefs.GetInt("High Score - Skyrise");
			
			if (currentScore >= highScore)
			{
				PlayerPrefs.SetInt("High Score - Skyrise", currentScore);		
			}
			
			highScore = PlayerPrefs.GetInt("High Score - Skyrise");
			
			Debug.Log(currentScore);
		}
		
		// Cave Scores
		if(lastLevel == 2)
		{
			currentScore = PlayerPrefs.GetInt("Current Score - Cave");
			highScore = PlayerPrefs.GetInt("High Score - Cave");
			
			if (currentScore >= highScore)
			{
				PlayerPrefs.SetInt("High Score - Cave", currentScore);		
			}
			
			highScore = PlayerPrefs.GetInt("High Score - Cave");
			
			Debug.Log(currentScore);
		}
		
		// Brick Wall Scores
		if(lastLevel == 3)
		{
			currentScore = PlayerPrefs.GetInt("Current Score - Slenderman");
			highScore = PlayerPrefs.GetInt("High Score - Slenderman");
			
			if (currentScore >= highScore)
			{
				PlayerPrefs.SetInt("High Score - Slenderman", currentScore);		
			}
			
			highScore = PlayerPrefs.GetInt("High Score - Slenderman");
			
			Debug.Log(currentScore);
		}
		
		GuiScore();
	}
	
	void Update ()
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
			Ray downTouchRay = Camera.main.ScreenPointToRay(downTouchPosition);
			RaycastHit downTouchRayHit = new RaycastHit();
			GameObject downSelection = null;
			
			Ray upTouchRay = Camera.main.ScreenPointToRay(upTouchPosition);
			RaycastHit upTouchRayHit = new RaycastHit();
			GameObject upSelection;
			
			if (Physics.Raycast(downTouchRay, out downTouchRayHit)) 
				downSelection = downTouchRayHit.collider.gameObject;
				
				if (Physics.Raycast(upTouchRay, out upTouchRayHit))
			{
				upSelection = upTouchRayHit.collider.gameObject;
				
				// sfxToPlay starts null and is set by the first choice, so once Replay or Continue
				// is tapped, later taps cannot start a second coroutine.
				if(upSelection == downSelection && sfxToPlay == null)
				{
					if(upSelection == scoreReplay)
					{
						sfxToPlay = menuReplayAudio;
						StartCoroutine(ReplayLevel());
					}
					
					if(upSelection == scoreContinue)
					{
						sfxToPlay = menuForwardAudio;
						StartCoroutine(MainMenu());
					}
				}		
			}
		}
	}
	
	public virtual void  GuiScore ()
	{
		// Current Score
		TextMesh scoreTextMesh;
    	// The as cast yields null when the object has no TextMesh, and setting text on it would
    	// then throw.
    	scoreTextMesh = scoreGui.GetComponent(typeof(TextMesh)) as TextMesh;
    	scoreTextMesh.text = currentScore.ToString(); 
    	
    	// High Score
    	TextMesh highScoreTextMesh;
    	highScoreTextMesh = highScoreGui.GetComponent(typeof(TextMesh)) as TextMesh;
    	highScoreTextMesh.text = highScore.ToString(); 
	}
	
	public virtual IEnumerator ReplayLevel ()
	{
		// The clip is assigned so that clip.length below supplies the wait time; PlayOneShot plays
		// the sound itself.
		GetComponent<AudioSource>().clip = sfxToPlay;
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);
		// WaitForSeconds counts scaled time, which Start set to 1, so the scene loads once the
		// sound has finished.
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);

		if(lastLevel == 0)
		{
			Application.LoadLevel("constructionzone01");
		}
		
		if(lastLevel == 1)
		{
			Application.LoadLevel("skyrise01");
		}
		
		if(lastLevel == 2)
		{
			Application.LoadLevel("cave01");
		}
		
		if(lastLevel == 3)
		{
			Application.LoadLevel("slenderman01");
		}
	}
	
	/// <summary>
	/// Raises any camera aspect below 1.5 to 1.5 and leaves wider ones unchanged, the same rule as
	/// the front end's SetScreenRatio.
	/// </summary>
	public virtual void  SetScreenRatio ()
	{
		mainCamera = GameObject.FindWithTag("MainCamera");
		
		if (mainCamera.GetComponent<Camera>().aspect >= 1.5f)
		{
			return;
		}
		
		mainCamera.GetComponent<Camera>().aspect = 1.5f;
	}
	
	public virtual IEnumerator MainMenu ()
	{
		GetComponent<AudioSource>().clip = sfxToPlay;
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);
		yield return new WaitForSeconds(GetComponent<AudioSource>().clip.length);
		Application.LoadLevel("frontend01");
	}
	
	public virtual void  PlayMusic ()
	{
		// Music goes on the same AudioSource that the two coroutines later use for their one-shot
		// sounds.
		GetComponent<AudioSource>().clip = scoreMusicAudio;
		GetComponent<AudioSource>().Play();
	}
}
