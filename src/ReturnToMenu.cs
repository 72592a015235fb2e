/*
 * Loads the scene at build index 0 when clicked, so the target depends on the build order rather
 * than a scene name.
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
public class ReturnToMenu : MonoBehaviour
{
	
	public ReturnToMenu()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel(0);
	}
	
	public virtual void Main()
	{
	}
	
}
