/*
 * Adds levelToAdd (2 by default) to the static DepthCounter.depth whenever any collider enters
 * this trigger, and keeps its GameObject across scene loads.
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
public class ExitDepth : MonoBehaviour
{
	
	public int levelToAdd;
	
	public ExitDepth()
	{
		levelToAdd = 2;
	}
	
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collider)
	{
		// There is no tag check or one-time guard, so each entering collider adds again; for
		// example, depth 1 becomes 3, then 5.
		DepthCounter.depth += levelToAdd;
	}
	
	public virtual void Main()
	{
	}
	
}
