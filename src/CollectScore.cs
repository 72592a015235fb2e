/*
 * Adds pointsToAdd (10 unless set in the Inspector) to the static ScoreScript.score whenever any
 * collider enters this trigger. There is no tag check, so every entering collider counts.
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
public class CollectScore : MonoBehaviour
{
	
	public int pointsToAdd;
	
	public CollectScore()
	{
		pointsToAdd = 10;
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collider)
	{
		ScoreScript.score += pointsToAdd;
	}
	
	public virtual void Main()
	{
	}
	
}
