/*
 * When make_big is received, the object scales itself to 1.5 in x and y and sets its 2D body mass
 * to 2.3; Start and Update do nothing.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class enemy_controller : MonoBehaviour
{
	public enemy_controller()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void make_big()
	{
		// Transform.localScale returns a value, so each component is edited on a copy and written
		// back.
		Vector3 localScale = gameObject.transform.localScale;
		localScale.x = 1.5f;
		gameObject.transform.localScale = localScale;
		localScale = gameObject.transform.localScale;
		localScale.y = 1.5f;
		gameObject.transform.localScale = localScale;
		gameObject.rigidbody2D.mass = 2.3f;
	}

	public virtual void Main()
	{
	}
}
