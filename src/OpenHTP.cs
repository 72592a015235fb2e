/*
 * Loads the scene named HowToPlay when the mouse is pressed on this object's collider.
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
public class OpenHTP : MonoBehaviour
{
	
	public OpenHTP()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("HowToPlay");
	}
	
	public virtual void Main()
	{
	}
	
}
