/*
 * Calls Application.Quit when the mouse is pressed on this object's collider. This closes a built
 * player and has no effect inside the editor.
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
public class QuitScript : MonoBehaviour
{
	
	public QuitScript()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.Quit();
	}
	
	public virtual void Main()
	{
	}
	
}
