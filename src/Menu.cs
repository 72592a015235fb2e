/*
 * Loads the scene named Intro when the mouse is pressed on this object. OnMouseDown needs a
 * collider on the object to fire.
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
public class Menu : MonoBehaviour
{
	
	public Menu()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("Intro");
	}
	
	public virtual void Main()
	{
	}
	
}
