/*
 * Keeps the global score in a static field that starts at 100 and shows it as "Score: n" in an
 * assigned GUIText every frame. The GameObject is kept alive across scene loads.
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
public class ScoreScript : MonoBehaviour
{
	/// <summary>
	/// Static, so CollectScore adds to it and FinalScore reads it from other scenes. Scene loads do
	/// not reset it.
	/// </summary>
	[NonSerialized] public static int score = 100;
	
	public UnityEngine.GUIText targetGuiText1;
	
	public ScoreScript()
	{
	}
	
	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Update()
	{
		targetGuiText1.text = RuntimeServices.op_Addition("Score: ", score);
	}
	
	public virtual void OnLevelWasLoaded(int level)
	{
		// Refreshes the text right after build index 4 loads, before the next Update runs.
		if (level == 4)
		{
			targetGuiText1.text = RuntimeServices.op_Addition("Score: ", score);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
