/*
 * Destroys its own GameObject when any collider enters its trigger. There is no tag check, so the
 * first object to pass through removes it.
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
public class itemdestroy : MonoBehaviour
{
	
	public itemdestroy()
	{
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider collider)
	{
		UnityEngine.Object.Destroy(gameObject);
	}
	
	public virtual void Main()
	{
	}
	
}
