/*
 * Blanks this object's own GUIText to a single space on the frame the Jump button is pressed;
 * later presses write the same text again.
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
public class TextHide : MonoBehaviour
{
	
	public TextHide()
	{
	}
	
	public virtual void Update()
	{
		if (Input.GetButtonDown("Jump"))
		{
			guiText.text = " ";
		}
	}
	
	public virtual void Main()
	{
	}
	
}
