/*
 * Every frame writes the static ScoreScript.score into this object's own GUIText as "Score : n",
 * showing whatever total earlier scenes built up.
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
public class FinalScore : MonoBehaviour
{
	
	public FinalScore()
	{
	}
	
	public virtual void Update()
	{
		guiText.text = RuntimeServices.op_Addition("Score : ", ScoreScript.score);
	}
	
	public virtual void Main()
	{
	}
	
}
