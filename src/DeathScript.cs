/*
 * Loads the scene named DeathScreen as soon as any collider enters this object's trigger, with no
 * tag check, replacing the current scene.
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
public class DeathScript : MonoBehaviour
{
	
	public DeathScript()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collider)
	{
		Application.LoadLevel("DeathScreen");
	}
	
	public virtual void Main()
	{
	}
	
}
