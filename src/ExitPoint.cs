/*
 * Loads the scene named test1 when a collider tagged Player enters this trigger. The tag is
 * compared as an exact string, and colliders with any other tag are ignored.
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
public class ExitPoint : MonoBehaviour
{
	
	public ExitPoint()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.tag == "Player")
		{
			Application.LoadLevel("test1");
		}
	}
	
	public virtual void Main()
	{
	}
	
}
