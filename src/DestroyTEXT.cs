/*
 * Destroys the whole GameObject it is on once the scene at build index 4 has loaded. This only
 * matters for an object that survived the load; in other scenes it does nothing.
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
public class DestroyTEXT : MonoBehaviour
{
	
	public DestroyTEXT()
	{
	}
	
	public virtual void OnLevelWasLoaded(int level)
	{
		if (level == 4)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
