/*
 * Marks level 3 as last played at startup, then fades the effects camera to white and loads the
 * score scene when a player-tagged collider enters this trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class game_main_slenderman01 : MonoBehaviour
{
	
	private GameObject fxCamera;
	
	// Use this for initialization
	public void Start()
	{
		// The camera is looked up once here, and the trigger handler relies on it.
		fxCamera = GameObject.FindWithTag("fxCamera");
		PlayerPrefs.SetInt("Last Level Played", 3);
		gui_gamemenu01.lastLevel = 3;
	}
	
	public IEnumerator OnTriggerEnter(Collider floorTrigger)
	{
		if (floorTrigger.gameObject.tag == "player")
		{
			((camera_fx01) fxCamera.GetComponent(typeof(camera_fx01))).FadeOutWhite();
			// The three-second wait keeps the fade on screen before the scene switches.
			yield return new WaitForSeconds(3.0f);
			
			Application.LoadLevel("score01");
		}
	}
}
