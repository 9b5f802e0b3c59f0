/*
 * When an object tagged "player" collides, this switches on physics, plays its animation and
 * destroys itself afterwards.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class obstacles_fracture01 : MonoBehaviour
{
	public obstacles_fracture01()
	{
	}

	public virtual IEnumerator OnCollisionEnter(Collision playerCollision)
	{
		if (playerCollision.gameObject.tag == "player")
		{
			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Animation>().Play();
			// Unity runs this handler as a coroutine, so the clip finishes before Destroy.
			yield return new WaitForSeconds(GetComponent<Animation>().clip.length);
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
