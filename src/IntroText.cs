/*
 * Fades this object's GUIText by lowering the alpha of its material color. A coroutine started in
 * Start takes one step per frame until alpha reaches zero or below.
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
public class IntroText : MonoBehaviour
{
	
	public UnityEngine.Color color;
	
	public IntroText()
	{
	}
	
	public virtual void Start()
	{
		color = Color.black;
		StartCoroutine_Auto(Fade());
	}
	
	public virtual IEnumerator Fade()
	{
		while (guiText.material.color.a > 0)
		{
			// Subtracts 0.00001 * deltaTime per frame; at 60 fps that is about 1.7e-7 per frame.
			Color faded = guiText.material.color;
			faded.a -= 0.01f * Time.deltaTime * 0.001f;
			// Color is a struct, so the copy is changed and written back. Assigning to
			// guiText.material.color.a directly would not compile.
			guiText.material.color = faded;
			yield return null;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
