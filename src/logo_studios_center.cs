using System;
using UnityEngine;

[Serializable]
public class logo_studios_center : MonoBehaviour
{
	public Texture2D background;

	public void OnGUI()
	{
		// Integer division centres the texture, so for odd size differences it sits half a pixel
		// toward the top left.
		GUI.DrawTexture(new Rect((float)((Screen.width - this.background.width) / 2), (float)((Screen.height - this.background.height) / 2), (float)this.background.width, (float)this.background.height), this.background);
	}

	public void Main()
	{
		return;
	}
}
