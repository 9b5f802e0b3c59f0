/*
 * Follows a player transform with smoothed height, sets global volume from a saved setting and
 * starts music on start, then plays camera shakes and randomly chosen impact sounds when other
 * code calls its public methods.
 */
using System;
using UnityEngine;

[Serializable]
public class camera_player01 : MonoBehaviour
{
	public Transform player;
	public int height = 2;
	public int heightDamping = 4;
	public GameObject playerCamera;
	public AudioClip[] bodyImpact;
	public AudioClip[] heavyImpact;
	public AudioClip[] rockImpact;
	public AudioClip[] glassImpact;
	public AudioClip[] wiresImpact;
	public AudioClip endLevelImpact;
	public AudioClip musicTrack;
	
	private AudioClip sfxToPlay;
	private int audioVolume;
	
	public void Start()
	{
		// A stored 0, or a missing key, which reads as 0, means full volume; 1 mutes; any other
		// value leaves the listener volume as it was.
		audioVolume = PlayerPrefs.GetInt("Audio Volume");
		
		if (audioVolume == 0)
		{
			AudioListener.volume = 1;
		}
		
		if (audioVolume == 1)
		{
			AudioListener.volume = 0;
		}
		
		PlayMusic();
	}
	
	public void FixedUpdate()
	{
		// Skips the update while time is paused.
		if(!(Time.timeScale <= 0))
		{
			float wantedHeight = player.position.y + height;
			float currentHeight = transform.position.y;
			// Closes a share of heightDamping times deltaTime of the gap each step, e.g. 4 × 0.02
			// = 0.08 of the way toward the player's y plus height.
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			// Takes the player's x and z but keeps the smoothed y, so LookAt then aims along the
			// vertical.
			transform.position = player.position;
			Vector3 newPosition = transform.position;
			newPosition.y = currentHeight;
			transform.position = newPosition;
			transform.LookAt(player);	
		}
	}
	public void CameraShake()
	{
		// Ignores requests while a shake is running, so a shake is never restarted midway.
		if(playerCamera.GetComponent<Animation>().isPlaying)
		{
			return;	
		}
		
		playerCamera.GetComponent<Animation>().Play();	
	}
	
	public void PlayMusic()
	{
		GetComponent<AudioSource>().clip = musicTrack;
		GetComponent<AudioSource>().Play();	
	}
	public void BodyImpactSFX()
	{
		// The integer Random.Range excludes its upper bound, so any index of the array can be
		// picked.
		sfxToPlay = bodyImpact[UnityEngine.Random.Range(0, bodyImpact.Length)];
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);		
	}
	
	public void HeavyImpactSFX()
	{
		sfxToPlay = heavyImpact[UnityEngine.Random.Range(0, heavyImpact.Length)];
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);	
	}
	
	public void RockImpactSFX()
	{
		sfxToPlay = rockImpact[UnityEngine.Random.Range(0, rockImpact.Length)];
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);	
	}
	
	public void GlassImpactSFX()
	{
		sfxToPlay = glassImpact[UnityEngine.Random.Range(0, glassImpact.Length)];
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);	
	}
	
	public void WiresImpactSFX()
	{
		sfxToPlay = wiresImpact[UnityEngine.Random.Range(0, wiresImpact.Length)];
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);	
	}
	
	public void EndLevelSFX()
	{
		sfxToPlay = endLevelImpact;
		GetComponent<AudioSource>().PlayOneShot(sfxToPlay);	
	}
}
