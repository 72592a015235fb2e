/*
 * Shows the static depth counter as "Depth: n" in an assigned GUIText every frame. The GameObject
 * is kept across scene loads so the display carries on.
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
public class DepthCounter : MonoBehaviour
{
	
	public UnityEngine.GUIText targetGuiText;
	
	public DepthCounter()
	{
	}
	/// <summary>
	/// Static, so ExitDepth adds to it and FinalDepth reads it from any scene. It starts at 1 and
	/// scene loads do not reset it.
	/// </summary>
	[System.NonSerialized] public static int depth = 1;
	
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Update()
	{
		targetGuiText.text = RuntimeServices.op_Addition("Depth: ", depth);
	}
	
	public virtual void Main()
	{
	}
	
}
