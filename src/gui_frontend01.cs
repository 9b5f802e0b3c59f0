/*
 * Runs the title menu. On load it restores the saved sound and control-scheme choices, highlights
 * the matching option buttons and starts the menu music. Each frame Update follows a single touch,
 * and when the finger lifts it casts rays from the press and release points. Only if both rays hit
 * the same collider does it compare that object with the button fields and act on it. Buttons
 * switch between the main, options, play, guide and credits screens by playing one screen's in
 * clip and blending another's out clip on this object's Animation component. Options buttons write
 * the "Audio Volume" and "Control Scheme" keys in PlayerPrefs, and level buttons load scenes by
 * name.
 */
using UnityEngine;
[System.Serializable]
public class gui_frontend01 : MonoBehaviour
{
	/// <summary>
	/// Filled by SetScreenRatio from the object tagged MainCamera; the rays in Update go through
	/// Camera.main instead.
	/// </summary>
	private GameObject mainCamera;
	
	/// <summary>
	/// Screen point where the current touch began, kept across frames so the release can be tested
	/// against the same button.
	/// </summary>
	private Vector2 downTouchPosition;
	/// <summary>
	/// Latest screen point of the touch: reset to the press point on TouchPhase.Began, then moved
	/// with the finger until release.
	/// </summary>
	private Vector2 upTouchPosition;
   
	public GameObject mainExit;	/* Quit Game */
   	public GameObject mainOptions;	/* Options */
	public GameObject mainPlay;		/* Play */
	public GameObject mainGuide; 	/* Guide */
	public GameObject mainCredits;	/* Credits */
	
	public GameObject optionsBack;	/* Back */
	public GameObject optionsOff;	/* Sound Off */
	public GameObject optionsOn;	/* Sound On */
	public GameObject optionsTilt;	/* Tilt Controls */
	public GameObject optionsTouch; /* Touch Controls */
	
	public GameObject playBack;		/* Back */
	public GameObject playLevel01;	/* Construction Zone */
	public GameObject playLevel02;	/* Skyrise */
	public GameObject playLevel03;	/* Cave */		
	public GameObject playLevel04;	/* Brick Wall */
	
	public GameObject guideBack;		/* Back */
	public GameObject guideMainNav;		/* Main */
	public GameObject guideMainInfo;	/* Main info */
	public GameObject guideDyingNav;	/* Dying */
	public GameObject guideDyingInfo;	/* Dying info */
	public GameObject guideControlsNav;	/* Controls */
	public GameObject guideControlsInfo;/* Controls info */
	
	public GameObject creditsBack;
	
	/// <summary>
	/// Clip for the next PlaySFX call. Each button handler sets it first, because PlaySFX takes no
	/// argument.
	/// </summary>
	private AudioClip sfxToPlay;
	public AudioClip menuForwardAudio;
	public AudioClip menuBackAudio;
	public AudioClip menuSelectAudio;
	public AudioClip menuMusicAudio;
	
	/// <summary>
	/// Saved sound setting: 0 plays at full listener volume and 1 mutes. PlayerPrefs.GetInt gives 0
	/// for a missing key, so a first run starts with sound on.
	/// </summary>
	private int audioVolume;
	/// <summary>
	/// Saved control scheme: 0 highlights the touch button and 1 the tilt button. A missing key
	/// reads as 0.
	/// </summary>
	private int controlSchemeCheck;
	
	/// <summary>
	/// In each option pair and guide tab group, materialGreen marks the chosen entry and
	/// materialLightGreen the others.
	/// </summary>
	public Material materialGreen;
	public Material materialLightGreen;
	
	void Awake()
	{
		// Runs in Awake so the camera aspect is fixed before Start and before any rays are cast
		// through the camera.
		SetScreenRatio();
	}
	
	void Start ()
	{
		// Time.timeScale is global and survives scene loads, so it is reset here in case the
		// previous scene left it at 0.
		Time.timeScale = 1;
		
		GetComponent<Animation>().Play("frontend_main_in01");
		controlSchemeCheck = PlayerPrefs.GetInt("Control Scheme");
		audioVolume = PlayerPrefs.GetInt("Audio Volume");
		
		// A stored value other than 0 or 1 matches neither branch, which leaves the listener
		// volume and the button materials unchanged.
		if (audioVolume == 0)
		{
			AudioListener.volume = 1f;
			optionsOff.GetComponent<Renderer>().material = materialLightGreen;
			optionsOn.GetComponent<Renderer>().material = materialGreen;
		}
		
		if (audioVolume == 1)
		{
			AudioListener.volume = 0f;
			optionsOff.GetComponent<Renderer>().material = materialGreen;
			optionsOn.GetComponent<Renderer>().material = materialLightGreen;
		}
		
		if (controlSchemeCheck == 0)
		{
			optionsTilt.GetComponent<Renderer>().material = materialLightGreen;
			optionsTouch.GetComponent<Renderer>().material = materialGreen;
		}
		
		if (controlSchemeCheck == 1)
		{
			optionsTilt.GetComponent<Renderer>().material = materialGreen;
			optionsTouch.GetComponent<Renderer>().material = materialLightGreen;
		}
		
		PlayMusic();
	}
		
	void Update ()
	{		
		// Touches are only followed while exactly one finger is down; with two or more fingers,
		// none of the three phase checks runs.
		if(Input.touchCount == 1)
		if (Input.GetTouch(0).phase == TouchPhase.Began)
		{
			downTouchPosition = Input.GetTouch(0).position;
			upTouchPosition = downTouchPosition;
		}
		
		// Both Stationary and Moved update the release point, so dragging off a button before
		// lifting moves the release ray away from it.
		if(Input.touchCount == 1)
		if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Moved)
			
		upTouchPosition = Input.GetTouch(0).position;
		
		if(Input.touchCount == 1)
		if (Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			// Example: pressing on mainPlay and lifting on mainPlay opens the play screen, while
			// pressing on mainPlay and sliding to mainGuide does nothing because the two hits
			// differ.
			Ray downTouchRay = Camera.main.ScreenPointToRay(downTouchPosition);
			RaycastHit downTouchRayHit = new RaycastHit();
			GameObject downSelection = null;
			
			Ray upTouchRay = Camera.main.ScreenPointToRay(upTouchPosition);
			RaycastHit upTouchRayHit = new RaycastHit();
			GameObject upSelection;
			
			// Only the assignment belongs to this if. The release ray is cast either way, and when
			// the press ray hits nothing, downSelection stays null and cannot equal the hit
			// object.
			if (Physics.Raycast(downTouchRay, out downTouchRayHit)) 
				downSelection = downTouchRayHit.collider.gameObject;
				
				if (Physics.Raycast(upTouchRay, out upTouchRayHit))
			{
				upSelection = upTouchRayHit.collider.gameObject;
				
				if(upSelection == downSelection)
				{
		
// MAIN SCREEN CONTROLS
					
// Quit
					if(upSelection == mainExit)
					{
						Application.Quit();
					}
	
// To Options
					if(upSelection == mainOptions)
					{
						sfxToPlay = menuForwardAudio;
						PlaySFX();
						// Play starts the incoming screen's clip, then Blend mixes in the main
						// screen's out clip alongside it; every forward button uses this same
						// pair.
						gameObject.GetComponent<Animation>().Play("frontend_options_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_main_out01");
					}
				
// To Gameplay
					if(upSelection == mainPlay)
					{
						sfxToPlay = menuForwardAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_play_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_main_out01");
					}
				
// To Guide
					if(upSelection == mainGuide)
					{
						sfxToPlay = menuForwardAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_guide_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_main_out01");
					}
					
// To Credits
					if(upSelection == mainCredits)
					{
						sfxToPlay = menuForwardAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_credits_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_main_out01");
					}
					
// OPTIONS SCREEN CONTROLS

// Back
					if(upSelection == optionsBack)
					{
						// Each Back button reverses a forward move: it plays frontend_main_in01
						// and blends the out clip of the screen being left.
						sfxToPlay = menuBackAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_main_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_options_out01");
					}
				
// Toggle Audio Off
					if (upSelection == optionsOff)
					{
						// Off and On form a pair: the pressed one turns green and the other light
						// green, so the highlight matches the value just saved.
						optionsOff.GetComponent<Renderer>().material = materialGreen;
						optionsOn.GetComponent<Renderer>().material = materialLightGreen;
						
						// 1 is the muted value that Start reads back. The listener is set to 0
						// before PlaySFX runs, so the select sound plays at zero listener volume.
						PlayerPrefs.SetInt("Audio Volume", 1);
						AudioListener.volume = 0f;
						sfxToPlay = menuSelectAudio;
						PlaySFX();
					}

// Toggle Audio On
					if (upSelection == optionsOn)
					{
						optionsOff.GetComponent<Renderer>().material = materialLightGreen;
						optionsOn.GetComponent<Renderer>().material = materialGreen;
						
						// Volume is restored before PlaySFX, so this select sound is heard at full
						// listener volume.
						PlayerPrefs.SetInt("Audio Volume", 0);
						AudioListener.volume = 1f;
						sfxToPlay = menuSelectAudio;
						PlaySFX();
					}
					
// Set Control Scheme - Tilt
					if(upSelection == optionsTilt)
					{
						optionsTilt.GetComponent<Renderer>().material = materialGreen;
						optionsTouch.GetComponent<Renderer>().material = materialLightGreen;
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						// 1 stands for tilt and 0 for touch. Only the preference is written here;
						// Start reads it back the next time this scene loads.
						PlayerPrefs.SetInt("Control Scheme", 1);
					}
						
// Set Control Scheme - Touch					
					if(upSelection == optionsTouch)
					{
						optionsTilt.GetComponent<Renderer>().material = materialLightGreen;
						optionsTouch.GetComponent<Renderer>().material = materialGreen;
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						PlayerPrefs.SetInt("Control Scheme", 0);
					}
	
// Play Screen Controls
					
// Back
					if(upSelection == playBack)
					{
						sfxToPlay = menuBackAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_main_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_play_out01");
					}
				
// Level 1 - Construction Zone
					if(upSelection == playLevel01)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						// Scenes are loaded by name, so each string must match a scene included in
						// the build.
						Application.LoadLevel("constructionzone01");
					}
					
// Level 2 - Skyrise
					if(upSelection == playLevel02)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						Application.LoadLevel("skyrise01");
					}
					
// Level 3 - Cave
					if(upSelection == playLevel03)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						Application.LoadLevel("cave01");
					}
					
// Level 4 - Slenderman
					if(upSelection == playLevel04)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						Application.LoadLevel("slenderman01");
					}
				
// Guide Screen Controls
					
// Back
					if(upSelection == guideBack)
					{
						sfxToPlay = menuBackAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_main_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_guide_out01");
					}
				
// Main Navigation Button
					if(upSelection == guideMainNav)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						// The three guide tabs act as one group: the pressed tab turns green, the
						// other two light green, and only its own info Renderer stays enabled.
						guideMainNav.GetComponent<Renderer>().material = materialGreen;
						guideDyingNav.GetComponent<Renderer>().material = materialLightGreen;
						guideControlsNav.GetComponent<Renderer>().material = materialLightGreen;
						guideMainInfo.GetComponent<Renderer>().enabled = true;
						guideDyingInfo.GetComponent<Renderer>().enabled = false;
						guideControlsInfo.GetComponent<Renderer>().enabled = false;
					}
				
// Dying Navigation Button
					if(upSelection == guideDyingNav)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						guideMainNav.GetComponent<Renderer>().material = materialLightGreen;
						guideDyingNav.GetComponent<Renderer>().material = materialGreen;
						guideControlsNav.GetComponent<Renderer>().material = materialLightGreen;
						guideMainInfo.GetComponent<Renderer>().enabled = false;
						guideDyingInfo.GetComponent<Renderer>().enabled = true;
						guideControlsInfo.GetComponent<Renderer>().enabled = false;
					}
				
// Controls Navigation Button
					if(upSelection == guideControlsNav)
					{
						sfxToPlay = menuSelectAudio;
						PlaySFX();
						guideMainNav.GetComponent<Renderer>().material = materialLightGreen;
						guideDyingNav.GetComponent<Renderer>().material = materialLightGreen;
						guideControlsNav.GetComponent<Renderer>().material = materialGreen;
						guideMainInfo.GetComponent<Renderer>().enabled = false;
						guideDyingInfo.GetComponent<Renderer>().enabled = false;
						guideControlsInfo.GetComponent<Renderer>().enabled = true;
					}
					
// Credits Screen Controls

// Back
					if(upSelection == creditsBack)
					{
						sfxToPlay = menuBackAudio;
						PlaySFX();
						gameObject.GetComponent<Animation>().Play("frontend_main_in01");
						gameObject.GetComponent<Animation>().Blend("frontend_credits_out01");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Keeps the camera at least 1.5 units wide per unit of height. A 4:3 screen (1.333) is forced
	/// to 1.5, while a 16:9 screen (1.778) keeps its own ratio. If no object has the MainCamera
	/// tag, FindWithTag returns null and the next line throws.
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
	
	/// <summary>
	/// Puts the music clip on this object's AudioSource and plays it; PlaySFX uses the same source.
	/// </summary>
	public virtual void  PlayMusic ()
	{
		GetComponent<AudioSource>().clip = menuMusicAudio;
		GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// PlayOneShot plays sfxToPlay over the source without replacing its clip, so the menu music
	/// keeps playing underneath.
	/// </summary>
	public virtual void  PlaySFX ()
	{
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);
	}
}
