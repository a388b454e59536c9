/*
 * Draws the background texture at its own pixel size, centered on screen in every GUI pass; e.g.
 * 512x256 on 1280x720 lands at (384, 232).
 */
using System;
using UnityEngine;

[Serializable]
public class logo_studios_center : MonoBehaviour
{
	public Texture2D background;

	public void OnGUI()
	{
		GUI.DrawTexture(new Rect((Screen.width - this.background.width) / 2, (Screen.height - this.background.height) / 2, this.background.width, this.background.height), this.background);
	}

	public void Main()
	{
		return;
	}
}
