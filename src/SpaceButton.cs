/*
 * Records whether Space has been pressed. isKeysEnabled starts true, and the first Space press
 * sets it to false; nothing in this class sets it back.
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
public class SpaceButton : MonoBehaviour
{
	
	private bool isKeysEnabled;
	
	public SpaceButton()
	{
		isKeysEnabled = true;
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space) && isKeysEnabled)
		{
			isKeysEnabled = false;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
