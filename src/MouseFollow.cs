/*
 * Sends the object toward the point clicked with the left mouse button on the horizontal plane
 * through its position. It turns to face that point at the moment of the click, then slides there
 * at 5 units per second.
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
public class MouseFollow : MonoBehaviour
{
	
	public int smooth;
	/// <summary>
	/// Defaults to Vector3.zero, so before the first click the object moves toward the world
	/// origin.
	/// </summary>
	private Vector3 targetPosition;
	
	public MouseFollow()
	{
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			float hitdist = 0;
			Plane playerPlane = new Plane(Vector3.up, transform.position);
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The raycast fails when the ray runs parallel to the plane or points away from it;
			// the target then stays unchanged.
			if (playerPlane.Raycast(ray, out hitdist))
			{
				Vector3 targetPoint = ray.GetPoint(hitdist);
				targetPosition = targetPoint;
				Quaternion targetRotation = Quaternion.LookRotation(targetPoint - transform.position);
				transform.rotation = targetRotation;
			}
		}
		// MoveTowards never overshoots, so the object stops exactly on the target.
		transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime * 5);
	}
	
	public virtual void Main()
	{
	}
	
}
