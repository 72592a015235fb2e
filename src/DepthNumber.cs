/*
 * When the Jump button is pressed, sets this object's own GUIText to "Depth : 1". The number is a
 * fixed literal, so repeated presses show the same text.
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
public class DepthNumber : MonoBehaviour
{
	
	public DepthNumber()
	{
	}
	
	public virtual void Update()
	{
		if (Input.GetButtonDown("Jump"))
		{
			guiText.text = RuntimeServices.op_Addition("Depth : ", 1);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
