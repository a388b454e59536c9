/*
 * Shows the credits screen in landscape: a centred window with two text blocks, and a Back button
 * that loads menu_select.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class credits_manager : MonoBehaviour
{
	public Font fonti;

	public Texture btnTexture;

	public credits_manager()
	{
	}

	public virtual void Start()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	public virtual void OnGUI()
	{
		Rect someRect = new Rect(500f, 10f, 350f, 260f);
		Rect someRect2 = new Rect(300f, 10f, 350f, 60f);
		GUILayout.BeginArea(centerRectangle(someRect, 50), "Credits", GUI.skin.window);
		GUILayout.TextArea("Music: 'Griphop' Kevin MacLeod (incompetech.com). Licensed under Creative Commons: By Attribution 3.0   http://creativecommons.org/licenses/by/3.0/", new GUILayoutOption[0]);
		GUILayout.TextArea("Dragonfly escape Version 1.00. albetor Studios 2014. All rights reserved", new GUILayoutOption[0]);
		GUILayout.EndArea();
		GUIStyle gUIStyle = new GUIStyle("button");
		gUIStyle.fontSize = 28;
		if (GUI.Button(centerRectangle(someRect2, 220), "Back", gUIStyle))
		{
			Application.LoadLevel("menu_select");
		}
		// The font is set after the controls are drawn, so it applies to controls drawn on later
		// OnGUI calls.
		GUI.skin.font = fonti;
	}

	/// <summary>
	/// Centres the rect on screen, then shifts it down by displace pixels. The 260-pixel window
	/// uses 50 and the Back button uses 220, which puts the button below the window.
	/// </summary>
	public virtual Rect centerRectangle(Rect someRect, int displace)
	{
		someRect.x = (Screen.width - someRect.width) / 2f;
		someRect.y = displace + (Screen.height - someRect.height) / 2f;
		return someRect;
	}

	public virtual void Main()
	{
	}
}
