/*
 * Fades the scene in at start and removes the fade object when its clip ends; the white fade-out
 * plays only when called.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class camera_fx01 : MonoBehaviour
{
	public GameObject fadeInBlack;
	public GameObject fadeOutWhite;
	
	public void Start()
	{
		StartCoroutine(FadeInBlack());
	}
	
	public IEnumerator FadeInBlack()
	{
		fadeInBlack.GetComponent<Animation>().Play();
		// Waits the clip's full length so the fade finishes before the object is destroyed.
		yield return new WaitForSeconds(fadeInBlack.GetComponent<Animation>().clip.length);
		Destroy(fadeInBlack);
	}
	
	public void FadeOutWhite()
	{
		fadeOutWhite.GetComponent<Animation>().Play();
	}
}
