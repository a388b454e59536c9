/*
 * Main menu: forces landscape orientation and draws three centered 350x60 buttons that load the
 * loading, top scores and credits scenes.
 */
using System;
using UnityEngine;

[Serializable]
public class menu_manager : MonoBehaviour
{
	public int screen_size;
	public int button_size;
	public Font fonti;
	public Texture btnTexture;

	public void Start()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Integer division: a 720-pixel-high screen gives 240 and then 80.
		this.screen_size = Screen.height / 3;
		this.button_size = this.screen_size / 3;
	}

	public void OnGUI()
	{
		Rect rect = new Rect(500f, 10f, 350f, 60f);
		GUIStyle gUIStyle = new GUIStyle("button");
		gUIStyle.fontSize = 28;
		if (GUI.Button(this.centerRectangle(rect,60), "Play", gUIStyle))
		{
			Application.LoadLevel("black_loading");
		}
		if (GUI.Button(this.centerRectangle(rect,140), "Top scores", gUIStyle))
		{
			Application.LoadLevel("top_scores");
		}
		if (GUI.Button(this.centerRectangle(rect,220), "Credits", gUIStyle))
		{
			Application.LoadLevel("credits");
		}
		GUI.skin.font = this.fonti;
	}

	public Rect centerRectangle(Rect someRect, int displace)
	{
		// Keeps the size, centers horizontally and pushes the rect displace pixels below vertical
		// center, so the three buttons sit 80 pixels apart.
		someRect.x = (Screen.width - someRect.width) / 2f;
		someRect.y = displace + (Screen.height - someRect.height) / 2f;
		return someRect;
	}

	public void Main()
	{
		return;
	}
}
