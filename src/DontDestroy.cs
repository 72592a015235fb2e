/*
 * Marks its GameObject to survive scene loads in Awake. When the scene at build index 4 loads, it
 * destroys only this component, not the GameObject, so the object itself still persists.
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
public class DontDestroy : MonoBehaviour
{
	
	public DontDestroy()
	{
	}
	
	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	
	public virtual void OnLevelWasLoaded(int level)
	{
		if (level == 4)
		{
			UnityEngine.Object.Destroy(this);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
