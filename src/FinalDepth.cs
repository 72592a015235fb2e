/*
 * Every frame writes the static DepthCounter.depth into this object's own GUIText as "Depth : n",
 * showing whatever value earlier scenes left in the counter.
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
public class FinalDepth : MonoBehaviour
{
	
	public FinalDepth()
	{
	}
	
	public virtual void Update()
	{
		guiText.text = RuntimeServices.op_Addition("Depth : ", DepthCounter.depth);
	}
	
	public virtual void Main()
	{
	}
	
}
