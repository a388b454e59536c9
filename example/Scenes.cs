// The scenes that Unity would load, built from code: each holds the objects that its scripts look
// up by name or tag, with blank placeholders for art, sound and fonts.
using System;
using UnityEngine;

public static class Scenes
{
	public static void Load(string name)
	{
		Engine.scenes = Build;
		Engine.ended = false;
		Engine.Load(name);
	}

	static bool Build(string name)
	{
		switch (name)
		{
			case "logo":
				Add("logo", typeof(logo_studios_center), typeof(loading_script1)).GetComponent<logo_studios_center>().background = Art("logo", 512, 256);
				return true;
			case "menu_select":
				Add("menu", typeof(menu_manager));
				return true;
			case "credits":
				Add("credits", typeof(credits_manager));
				return true;
			case "black_loading":
				Add("loading", typeof(loading_script));
				return true;
		}
		return false;
	}

	static GameObject Add(string name, params Type[] components)
	{
		GameObject o = new GameObject(name, components);
		Engine.objects.Add(o);
		return o;
	}

	static Texture2D Art(string name, int width, int height) => new Texture2D(width, height) { name = name };
}
