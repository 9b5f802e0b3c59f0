/*
 * Spawns one section when the scene starts: a random prefab from prefabSections, placed at this
 * object's position and turned by one of four quarter turns about Y.
 */
using System;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class shaft_spawner01 : MonoBehaviour
{
	public GameObject[] prefabSections;
	public UnityScript.Lang.Array prefabRotation = new UnityScript.Lang.Array(new object[] { Quaternion.Euler(0, 0, 0), Quaternion.Euler(0, 90, 0), Quaternion.Euler(0, 180, 0), Quaternion.Euler(0, 270, 0) });

	public virtual void Start()
	{
		Spawn();
	}

	public virtual void Spawn()
	{
		// Integer Random.Range excludes its maximum, so every index from 0 to Length−1 can be
		// chosen.
		GameObject section = prefabSections[UnityEngine.Random.Range(0, prefabSections.Length)];
		object rotation = prefabRotation[UnityEngine.Random.Range(0, prefabRotation.length)];
		Instantiate(section, transform.position, (Quaternion)rotation);
	}

	public virtual void Main()
	{
	}
}
