/*
 * Spawns a random rigidbody prefab at a random spawn point about every 1.5 seconds. Update adds to
 * timer only while no spawn is active. Spawn resets timer, instantiates the item, then holds the
 * spawning flag for one second before the timer resumes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
[Serializable]
public class RandomObj : MonoBehaviour
{
	
	public float timer;
	
	public bool spawning;
	
	public UnityEngine.Rigidbody[] item;
	
	public Transform[] spawnPoints;
	
	public RandomObj()
	{
	}
	
	public virtual void Update()
	{
		if (!spawning)
		{
			timer += Time.deltaTime;
		}
		// Spawn zeroes timer before its first yield, and a coroutine runs synchronously up to that
		// yield, so one threshold crossing starts a single spawn.
		if (timer >= 1.5f)
		{
			StartCoroutine_Auto(Spawn());
		}
	}
	
	public virtual System.Collections.IEnumerator Spawn()
	{
		spawning = true;
		timer = 0;
		// Integer Range excludes the upper bound, so the indexes stay inside the arrays. An empty
		// array yields index 0, and the access below throws.
		int sp = Mathf.Abs(UnityEngine.Random.Range(0, spawnPoints.Length));
		int itemIndex = Mathf.Abs(UnityEngine.Random.Range(0, item.Length));
		Transform sPoint = spawnPoints[sp];
		Rigidbody rgitem = item[itemIndex];
		Rigidbody spawned = (Rigidbody) UnityEngine.Object.Instantiate(rgitem, sPoint.position, sPoint.rotation);
		// Pushes the new item along negative world z with a 500-unit force in the default force
		// mode.
		spawned.AddForce(-new Vector3(0, 0, 500));
		yield return new WaitForSeconds(1);
		spawning = false;
	}
	
	public virtual void Main()
	{
	}
	
}
