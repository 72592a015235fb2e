/*
 * Shows a hover caption for the object it sits on. One line is picked at random from a fixed list
 * when the component is built. That line is written into a shared GUIText while the mouse is over
 * the object, and the text is blanked two seconds after the mouse leaves.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;
[Serializable]
public class CharDescription : MonoBehaviour
{
	
	public UnityEngine.GUIText targetGui;
	public System.String[] myWords;
	public string myRandomWord;
	
	public CharDescription()
	{
		myWords = new string[] {"Tonight's the night. Tonight. Tonight.", "Hello?", "Are you my Mummy?", "Apples. Oranges. Uh,\nVagina. No that's not right.", "8 fingers, pointing at 8 stars.", "Hi. I'm Charlie.\nFaeces anyone?", "Tasty feet and tasty toes.\nTasty feet and tasty toes.", "Fhtagn! Ph'nglui mglw'nafh!", "The stars are pretty tonight...."};
		// Integer Random.Range excludes the upper bound, so with nine entries the index runs from
		// 0 to 8. The pick happens once, so every hover of this instance shows the same line.
		myRandomWord = myWords[UnityEngine.Random.Range(0, myWords.Length)];
	}
	
	public virtual void OnMouseOver()
	{
		targetGui.text = RuntimeServices.op_Addition(" ", myRandomWord);
	}
	
	public virtual System.Collections.IEnumerator OnMouseExit()
	{
		// Unity runs an IEnumerator OnMouseExit as a coroutine. A new hover inside the two-second
		// wait is overwritten by the blank when the wait ends.
		yield return new WaitForSeconds(2);
		targetGui.text = " ";
	}
	
	public virtual void Main()
	{
	}
	
}
