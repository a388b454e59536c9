/*
 * Plays the legacy animation clip copy_wing_01 at half speed once the object starts.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class anim_speed : MonoBehaviour
{
	public anim_speed()
	{
	}

	public virtual void Start()
	{
		animation["copy_wing_01"].speed = 0.5f;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
