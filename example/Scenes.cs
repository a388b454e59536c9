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
			case "game":
				Game();
				return true;
			case "missile":
				GameObject missile = Add("missile", typeof(bala_dinamics), typeof(Collider));
				missile.collider.enabled = false;
				Child(missile, "trail", typeof(ParticleEmitter));
				At(Add("near", typeof(Collider)), 30f, 0f, 40f).tag = "enemies";
				At(Add("far", typeof(Collider)), 0f, 0f, 150f).tag = "enemies";
				return true;
		}
		return false;
	}

	// The flying game: the player "Enemy", its camera, and the spawner ahead of it on +z.
	static void Game()
	{
		GameObject camera = Add("Main Camera", typeof(camera_rotation));
		GameObject enemy = At(Add("Enemy", typeof(bird_movement), typeof(Rigidbody), typeof(Collider)), 0f, 10f, 0f);
		Child(enemy, "wings", typeof(Animator), typeof(Animation), typeof(anim_speed)).GetComponent<Animation>().states["copy_wing_01"] = new AnimationState();
		Child(enemy, "ala_derecha");
		GameObject spawner = At(Add("GameObject", typeof(appear_fireballs)), 0f, 10f, 100f);
		appear_fireballs fireballs = spawner.GetComponent<appear_fireballs>();
		fireballs.fireball = Obstacle("fireball");
		fireballs.barrel = Obstacle("barrel");
		fireballs.clip1 = Sound("fireball");
		fireballs.clip2 = Sound("barrel");
		fireballs.maincamara = camera;
		bird_movement bird = enemy.GetComponent<bird_movement>();
		bird.explosion = Prefab("explosion");
		bird.clip1 = Sound("crash");
		bird.creador = spawner;
		Text("GUI Text", "score 0");
		Text("over", "Game over").guiText.enabled = false;
		Add("AdMobPlugin", typeof(AdMobPlugin));
		Add("terrain_manager", typeof(terrain_manager)).GetComponent<terrain_manager>().terrain = Terrain(Prefab("terrain"));
		Terrain(Add("terrain"));
	}

	static GameObject Obstacle(string name)
	{
		GameObject obstacle = Prefab(name, typeof(fire_ball_manager), typeof(Rigidbody), typeof(Collider));
		obstacle.rigidbody.useGravity = false;
		Child(obstacle, "spinning");
		return obstacle;
	}

	static GameObject Terrain(GameObject piece)
	{
		piece.AddComponent(typeof(move_terrain));
		((Terrain)piece.AddComponent(typeof(Terrain))).terrainData.size = new Vector3(1000f, 100f, 1000f);
		return At(piece, -500f, -20f, -200f);
	}

	static GameObject Add(string name, params Type[] components)
	{
		GameObject o = new GameObject(name, components);
		Engine.objects.Add(o);
		return o;
	}

	static GameObject Prefab(string name, params Type[] components) => new GameObject(name, components);

	// A child is in the scene when its parent is.
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Engine.objects.Contains(parent) ? Add(name, components) : Prefab(name, components);
		child.transform.parent = parent.transform;
		child.transform.position = parent.transform.position;
		return child;
	}

	static GameObject At(GameObject o, float x, float y, float z)
	{
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static GameObject Text(string name, string text)
	{
		GameObject o = Add(name, typeof(GUIText));
		o.guiText.text = text;
		return o;
	}

	static AudioClip Sound(string name) => new AudioClip { name = name };

	static Texture2D Art(string name, int width, int height) => new Texture2D(width, height) { name = name };
}
