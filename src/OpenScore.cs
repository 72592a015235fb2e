/*
 * Loads the scene named Scores when the mouse is pressed on this object's collider.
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
public class OpenScore : MonoBehaviour
{
	
	public OpenScore()
	{
	}
	
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("Scores");
	}
	
	public virtual void Main()
	{
	}
	
}
