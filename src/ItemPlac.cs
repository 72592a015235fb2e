/*
 * Moves each listed Transform once, when the component starts, to a random position inside the box
 * between minPos and maxPos.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
[Serializable]
public class ItemPlac : MonoBehaviour
{
	
	public UnityEngine.Transform[] objects;
	
	public Vector3 maxPos;
	
	public Vector3 minPos;
	
	public ItemPlac()
	{
		maxPos = Vector3.zero;
		minPos = Vector3.zero;
	}
	
	public virtual void Start()
	{
		foreach (Transform obj in objects)
		{
			// Each axis is drawn separately, and float Random.Range includes both ends. Both
			// bounds default to zero, so without Inspector values every object lands at the
			// origin.
			obj.position = new Vector3(UnityEngine.Random.Range(minPos.x, maxPos.x), UnityEngine.Random.Range(minPos.y, maxPos.y), UnityEngine.Random.Range(minPos.z, maxPos.z));
		}
	}
	
	public virtual void Main()
	{
	}
	
}
