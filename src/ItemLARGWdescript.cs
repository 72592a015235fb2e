/*
 * Shows a fixed description in a shared GUIText while the mouse is over this object's collider.
 * When the mouse leaves, the text is replaced with a single space.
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
public class ItemLARGWdescript : MonoBehaviour
{
	
	public UnityEngine.GUIText targetGui;
	
	public ItemLARGWdescript()
	{
	}
	
	public virtual void OnMouseOver()
	{
		targetGui.text = "You see a Bag of important Intel";
	}
	
	public virtual void OnMouseExit()
	{
		targetGui.text = " ";
	}
	
	public virtual void Main()
	{
	}
	
}
