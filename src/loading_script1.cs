/*
 * Counts Update calls and loads "menu_select" on the 80th, so the delay is in frames, not seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class loading_script1 : MonoBehaviour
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
			Application.LoadLevel("menu_select");
		}
	}

	public void Main()
	{
		return;
	}
}
