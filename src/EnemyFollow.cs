/*
 * Steers an object with simple obstacle avoidance. It moves forward while nothing lies within 5
 * units ahead; otherwise it turns about the world up axis, taking the turn direction from short
 * side raycasts.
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
public class EnemyFollow : MonoBehaviour
{
	
	public float moveSpeed;
	
	public float rotSpeed;
	
	public int moveDir;
	
	public EnemyFollow()
	{
		moveSpeed = 2;
		rotSpeed = 10;
		moveDir = 1;
	}
	
	public virtual void Update()
	{
		if (!Physics.Raycast(transform.position, transform.forward, 5))
		{
			// moveSpeed is in units per second because it is scaled by the smoothed frame time.
			transform.Translate(Vector3.forward * moveSpeed * Time.smoothDeltaTime);
		}
		else
		{
			if (Physics.Raycast(transform.position, -transform.right, 1))
			{
				moveDir = 1;
			}
			else
			{
				if (Physics.Raycast(transform.position, transform.right, 1))
				{
					moveDir = -1;
				}
			}
			// With rotSpeed 10 the turn rate is 900 degrees per second times moveDir. If neither
			// side is within 1 unit, moveDir keeps its last value, so the previous turn direction
			// is reused.
			transform.Rotate(Vector3.up, 90 * rotSpeed * Time.smoothDeltaTime * moveDir);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
