// The scenes that Unity would load, built from code: each holds the objects that its scripts look
// up by name or tag, with blank placeholders for art, sound and fonts.
using System;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Build is installed first so that Application.LoadLevel calls from the scripts also reach
	/// these scenes; clearing ended lets a later Load run after an unknown level stopped the
	/// engine.
	/// </summary>
	public static void Load(string name)
	{
		Engine.scenes = Build;
		Engine.ended = false;
		Engine.Load(name);
	}

	/// <summary>
	/// Returns false for any name not listed here; Engine.Load then reports the level as not part
	/// of the project and ends the run.
	/// </summary>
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
				// Engine.Collide skips a disabled collider, so a hit on the missile reaches none
				// of its scripts while the collider stays off.
				missile.collider.enabled = false;
				Child(missile, "trail", typeof(ParticleEmitter));
				// The two tagged targets lie 50 units (a 30, 40 right triangle) and 150 units from
				// the origin.
				At(Add("near", typeof(Collider)), 30f, 0f, 40f).tag = "enemies";
				At(Add("far", typeof(Collider)), 0f, 0f, 150f).tag = "enemies";
				return true;
			case "anim":
				// Hud returns the Main Camera, so throw_element sits on the object with the Camera
				// component that its Update reads through camera.ScreenToWorldPoint.
				throw_element thrower = (throw_element)Hud("power_bar", typeof(gui_manager)).AddComponent(typeof(throw_element));
				thrower.caja_to_throw1 = Crate("wooden_crate");
				thrower.caja_to_throw2 = Crate("metal_crate");
				thrower.caja_to_throw3 = Bomb();
				GameOver();
				Weapons();
				Spawner();
				Ground();
				return true;
			case "tutorial":
				Hud("power_bar", typeof(gui_manager_tutorial));
				pregame_events events = Add("pregame", typeof(pregame_events)).GetComponent<pregame_events>();
				events.finger = Prefab("finger");
				events.caja_to_throw1 = Crate("wooden_crate");
				events.caja_to_throw2 = Crate("metal_crate");
				events.caja_to_throw3 = Bomb();
				Text("message2", "");
				Text("message3", "");
				Text("message4", "");
				Weapons();
				Spawner();
				return true;
			case "landing":
				Hud("GameObject", typeof(gui_manager));
				GameOver();
				Text("good", "");
				// Frame moves a Rigidbody2D only by its velocity, so the falling object stays at y
				// 3 until a script gives it a velocity.
				At(Add("falling", typeof(child_collision), typeof(SpriteRenderer), typeof(Rigidbody2D), typeof(Collider2D)), 0f, 3f, 0f);
				At(Add("platform", typeof(Collider2D)), 3f, -2.5f, 0f);
				Ground();
				return true;
		}
		return false;
	}

	// The flying game: the player "Enemy", its camera, and the spawner ahead of it on +z.
	static void Game()
	{
		GameObject camera = Add("Main Camera", typeof(camera_rotation));
		GameObject enemy = At(Add("Enemy", typeof(bird_movement), typeof(Rigidbody), typeof(Collider)), 0f, 10f, 0f);
		// Registering the state makes Animation["copy_wing_01"] return it instead of null.
		Child(enemy, "wings", typeof(Animator), typeof(Animation), typeof(anim_speed)).GetComponent<Animation>().states["copy_wing_01"] = new AnimationState();
		Child(enemy, "ala_derecha");
		// The spawner shares the bird's height of 10 and sits 100 units ahead on z; bird.creador
		// points at it below.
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
		// The terrain prefab stays out of the scene; create_terran clones it at x -500, y -20 and
		// the z it is given, while the next line adds the piece already in the scene.
		Add("terrain_manager", typeof(terrain_manager)).GetComponent<terrain_manager>().terrain = Terrain(Prefab("terrain"));
		Terrain(Add("terrain"));
	}

	static GameObject Obstacle(string name)
	{
		GameObject obstacle = Prefab(name, typeof(fire_ball_manager), typeof(Rigidbody), typeof(Collider));
		obstacle.rigidbody.useGravity = false;
		// The obstacle is a prefab, so Child keeps the spinning child out of the scene too;
		// Instantiate later clones it along with its parent.
		Child(obstacle, "spinning");
		return obstacle;
	}

	static GameObject Terrain(GameObject piece)
	{
		piece.AddComponent(typeof(move_terrain));
		((Terrain)piece.AddComponent(typeof(Terrain))).terrainData.size = new Vector3(1000f, 100f, 1000f);
		return At(piece, -500f, -20f, -200f);
	}

	// The box-throwing HUD: the power bar with its manager, the score, three hearts and the camera.
	static GameObject Hud(string name, Type manager)
	{
		// On the fixed 1280x720 screen the bar's rect is 448, 633.6, 250, 60: the 0.35, 0.88
		// position scaled by the screen size, plus the pixel inset.
		At(Add(name, manager, typeof(GUITexture)), 0.35f, 0.88f, 0f).guiTexture.pixelInset = new Rect(0f, 0f, 250f, 60f);
		Text("killed", "0");
		for (int i = 1; i <= 3; i++)
		{
			// For i from 1 to 3 the hearts sit at x 0.8, 0.85 and 0.9, which is 1024, 1088 and
			// 1152 pixels, each 140 by 70.
			At(Add("life_count" + i, typeof(GUITexture), typeof(lifes)), 0.75f + 0.05f * i, 0.88f, 0f).guiTexture.pixelInset = new Rect(0f, 0f, 140f, 70f);
		}
		GameObject camera = At(Add("Main Camera", typeof(Camera), typeof(AudioSource)), 0f, 0f, -10f);
		camera.GetComponent<AudioSource>().clip = Sound("life_lost");
		return camera;
	}

	// What gui_manager shows at the end of a game, and the banner that it hides then.
	static void GameOver()
	{
		Text("Gameover", "GAME OVER");
		Text("Gameover3", "");
		Text("Gameover4", "");
		Add("AdMobPlugin", typeof(AdMobPlugin));
	}

	static void Weapons()
	{
		for (int i = 1; i <= 3; i++)
		{
			// Icons sit at x 0.08, 0.14 and 0.2 (about 102, 179 and 256 pixels); at the 60-pixel
			// size that select_weapon gives the chosen icon, it still ends before the next one
			// starts.
			At(Add("Weapon_" + i, typeof(GUITexture)), 0.02f + 0.06f * i, 0.85f, 0f).guiTexture.pixelInset = new Rect(0f, 0f, 50f, 50f);
		}
	}

	static void Spawner()
	{
		Text("message_initial", "");
		GameObject enemy = Prefab("enemy", typeof(enemy_movement), typeof(enemy_controller), typeof(Rigidbody2D), typeof(Collider2D));
		enemy.tag = "ENEMY";
		Add("enemy_spawner", typeof(create_enemies)).GetComponent<create_enemies>().element_enemyx = enemy;
	}

	static void Ground() => At(Add("ground", typeof(Collider2D)), 0f, -4.5f, 0f).tag = "GROUND";

	static GameObject Crate(string name)
	{
		GameObject crate = Prefab(name, typeof(Rigidbody2D), typeof(Collider2D));
		crate.tag = "CAJA";
		return crate;
	}

	static GameObject Bomb()
	{
		GameObject bomb = Prefab("bomb", typeof(explosion_controller), typeof(Rigidbody2D), typeof(Collider2D));
		bomb.GetComponent<explosion_controller>().explosion_sprite = Prefab("explosion", typeof(SpriteRenderer));
		return bomb;
	}

	static GameObject Add(string name, params Type[] components)
	{
		// Only objects in Engine.objects get Start, Update and OnGUI calls and can be found by
		// Find or by tag.
		GameObject o = new GameObject(name, components);
		Engine.objects.Add(o);
		return o;
	}

	/// <summary>
	/// A prefab gets no Start or Update calls and Find cannot see it; Instantiate copies it into
	/// the scene.
	/// </summary>
	static GameObject Prefab(string name, params Type[] components) => new GameObject(name, components);

	// A child is in the scene when its parent is.
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Engine.objects.Contains(parent) ? Add(name, components) : Prefab(name, components);
		child.transform.parent = parent.transform;
		// Set after the parent, this gives the child a local offset of zero, so it moves with its
		// parent.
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
