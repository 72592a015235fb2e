/*
 * Writes a fixed item description into a shared GUIText while the mouse hovers over this object's
 * collider, and blanks it to a single space when the mouse leaves.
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
public class ItmeDescript : MonoBehaviour
{
	
	public UnityEngine.GUIText targetGui;
	
	public ItmeDescript()
	{
	}
	
	public virtual void OnMouseOver()
	{
		targetGui.text = "You see a piece of Intel";
	}
	
	public virtual void OnMouseExit()
	{
		targetGui.text = " ";
	}
	
	public virtual void Main()
	{
	}
	
}
