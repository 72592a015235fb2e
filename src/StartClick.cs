/*
 * Loads the scene named test when the mouse is pressed on this object's collider.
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
public class StartClick : MonoBehaviour
{
	
	public StartClick()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("test");
	}
	
	public virtual void Main()
	{
	}
	
}
