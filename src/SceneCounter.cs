/*
 * Counts Jump presses in Counter and shows the count as "DEPTH : n" in this object's GUIText from
 * OnGUI, which may run several times per frame. Update also logs the count every frame.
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
public class SceneCounter : MonoBehaviour
{
	
	public int Counter;
	
	public SceneCounter()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnGUI()
	{
		guiText.text = RuntimeServices.op_Addition("DEPTH : ", Counter);
	}
	
	public virtual void Update()
	{
		if (Input.GetButtonDown("Jump"))
		{
			Counter++;
		}
		Debug.Log(Counter);
	}
	
	public virtual void Main()
	{
	}
	
}
