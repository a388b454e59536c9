/*
 * Counts Update calls and loads the "game" scene on the 80th, so the wait is measured in frames
 * and scales with frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class loading_script : MonoBehaviour
{
	public int countme;

	public void Start()
	{
		this.countme = 0;
	}

	public void Update()
	{
		this.countme = this.countme + 1;
		if (this.countme == 80)
		{
			Application.LoadLevel("game");
		}
	}

	public void Main()
	{
		return;
	}
}
