/*
 * Trims the GUITexture on this object once at start, taking 90 pixels off its inset width and 20
 * off its height and writing each copied Rect back.
 */
using System;
using UnityEngine;

[Serializable]
public class lifes : MonoBehaviour
{
	public void Start()
	{
		Rect pixelInset = base.guiTexture.pixelInset;
		pixelInset.width = base.guiTexture.pixelInset.width - 90f;
		base.guiTexture.pixelInset = pixelInset;
		Rect pixelInset1 = base.guiTexture.pixelInset;
		pixelInset1.height = base.guiTexture.pixelInset.height - 20f;
		base.guiTexture.pixelInset = pixelInset1;
	}

	public void Update()
	{
		return;
	}

	public void Main()
	{
		return;
	}
}
