/*
 * Exercises the anim, tutorial and landing scenes of a 2D throwing game. In it, enemies spawn on a
 * timer, a tapped weapon icon sets what a later tap throws, and passed enemies cost lives until
 * the third ends the game. The helpers read GUI state by object name. Spawn and PassEnemies
 * advance the spawner and move enemies to x −3.7, so tests reach late states in a few frames.
 * PlayerPrefs keys max and current_score are seeded before Play.Load where a test checks what the
 * scene writes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ThrowingTests
{
	static GameObject[] Enemies => GameObject.FindGameObjectsWithTag("ENEMY");

	static string Text(string name) => GameObject.Find(name).guiText.text;

	static Rect Inset(string name) => GameObject.Find(name).guiTexture.pixelInset;

	// Lets the spawner make one more enemy now, as it does every 120 frames.
	static GameObject Spawn()
	{
		GameObject.Find("enemy_spawner").GetComponent<create_enemies>().count_time = 120;
		Play.Frames(1);
		return Enemies[^1];
	}

	static void PassEnemies(int count)
	{
		for (int i = 0; i < count; i++)
		{
			// x −3.7 puts the enemy past the left edge, and the following frame lets the scene
			// count the pass.
			Spawn().transform.position = new Vector3(-3.7f, 0f, 0f);
			Play.Frames(1);
		}
	}

	[Fact]
	public void Enemies_come_every_120_frames_then_every_60_and_the_intro_message_goes_at_100()
	{
		Play.Load("anim");
		Play.Frames(120);
		Assert.Single(Enemies);
		Assert.Null(GameObject.Find("message_initial"));
		Play.Frames(1);
		Assert.Equal(2, Enemies.Length);
		// A large count_time, then 81 frames, must add exactly two enemies.
		GameObject.Find("enemy_spawner").GetComponent<create_enemies>().count_time = 1000;
		Play.Frames(81);
		Assert.Equal(4, Enemies.Length);
	}

	[Fact]
	public void Some_enemies_come_big_at_scale_1_5_and_mass_2_3_and_the_next_normal_one_at_1()
	{
		Play.Load("anim");
		Play.Frames(1);
		// Spawns up to 200 times until a big one appears, since the test does not choose the size.
		for (int i = 0; i < 200 && !Enemies.Any(e => e.GetComponent<enemy_movement>().i_big); i++)
		{
			Spawn();
		}
		GameObject big = Enemies.First(e => e.GetComponent<enemy_movement>().i_big);
		Assert.Equal((1.5f, 1.5f, 2.3f), (big.transform.localScale.x, big.transform.localScale.y, big.rigidbody2D.mass));
		GameObject normal = Spawn();
		for (int i = 0; i < 200 && normal.GetComponent<enemy_movement>().i_big; i++)
		{
			normal = Spawn();
		}
		Assert.Equal((1f, 1f, 1f), (normal.transform.localScale.x, normal.transform.localScale.y, normal.rigidbody2D.mass));
	}

	[Fact]
	public void Enemies_bounce_up_left_cost_a_life_past_the_left_edge_and_go_below_the_floor()
	{
		Play.Load("anim");
		Play.Frames(2);
		GameObject enemy = Enemies[0];
		Play.Hit(enemy.name, "ground");
		Assert.True(enemy.rigidbody2D.velocity.x < 0f && enemy.rigidbody2D.velocity.y > 0f);
		// Below −5.1 the enemy is removed and no life is lost; life_lost and the hidden
		// life_count3 come only after an enemy passes left.
		enemy.transform.position = new Vector3(0f, -5.1f, 0f);
		Play.Frames(1);
		Assert.Empty(Enemies);
		Assert.Equal(2, Play.output.Count);
		PassEnemies(1);
		Assert.Equal("sound life_lost", Play.output[^1]);
		Assert.False(GameObject.Find("life_count3").guiTexture.enabled);
	}

	[Fact]
	public void A_weapon_icon_tap_chooses_it_and_a_tap_elsewhere_throws_it_there()
	{
		Play.Load("anim");
		Play.Frames(1);
		Assert.Equal(60f, Inset("Weapon_1").width);
		// Tap (204, 637) picks Weapon_2: the chosen icon's inset grows to 60 and the others drop
		// to 50.
		Play.Tap(204, 637);
		Assert.Equal((50f, 60f, 50f), (Inset("Weapon_1").width, Inset("Weapon_2").height, Inset("Weapon_3").width));
		Play.Tap(1000, 360);
		Rigidbody2D crate = GameObject.Find("metal_crate(Clone)").rigidbody2D;
		// Worked: (5 + 6.632024) × 100 / 60 ≈ 19.387 across and 100 / 60 ≈ 1.667 up, to three
		// decimals.
		Assert.Equal((5f + 6.632024f) * 100f / 60f, crate.velocity.x, 3);
		Assert.Equal(100f / 60f, crate.velocity.y, 3);
		Assert.Contains(System.MathF.Round(crate.angularVelocity * 60f), new[] { 1f, 2f, 3f });
	}

	[Theory]
	[InlineData(false, 1000f, 1, "1")]
	[InlineData(false, 250f, 1, "0")]
	[InlineData(true, 1000f, 1, "0")]
	[InlineData(true, 1000f, 2, "0")]
	public void A_crate_faster_than_5_kills_and_a_big_enemy_takes_two(bool big, float tapX, int hits, string killed)
	{
		Play.Load("anim");
		Play.Frames(2);
		GameObject enemy = Enemies[0];
		enemy.GetComponent<enemy_movement>().i_big = big;
		// Tap x 1000 throws fast and 250 slow. Traced rows: a normal enemy hit fast dies with
		// killed 1; hit slow it lives; a big one lives after one hit; after two hits it dies while
		// killed still reads 0 here.
		Play.Tap(tapX, 300);
		for (int i = 0; i < hits; i++)
		{
			Play.Hit(enemy.name, "wooden_crate(Clone)");
		}
		bool dies = tapX > 500f && (!big || hits == 2);
		Assert.Equal(dies, enemy.GetComponent<enemy_movement>().has_collided);
		Assert.Equal(killed, Text("killed"));
		// Unity's overloaded == makes a destroyed enemy equal null, so 181 frames later only the
		// dying ones compare as null.
		Play.Frames(181);
		Assert.Equal(dies, enemy == null);
	}

	[Fact]
	public void The_bomb_at_its_frame_65_kills_what_is_near_pushes_the_rest_and_goes()
	{
		Play.Load("anim");
		Play.Frames(1);
		GameObject near = Enemies[0], far = Spawn();
		// Picks Weapon_3, then throws a bomb at (163, 72).
		Play.Tap(281, 637);
		Play.Tap(163, 72);
		// With the throw frame counted, the next frame is the bomb's 65th; near sits 3 away and
		// far 4, so the kill reach lies between them.
		Play.Frames(64);
		Vector3 bomb = GameObject.Find("bomb(Clone)").transform.position;
		near.transform.position = bomb + new Vector3(3f, 0f, 0f);
		far.transform.position = bomb + new Vector3(0f, 4f, 0f);
		Play.Frames(1);
		Assert.True(near.GetComponent<enemy_movement>().has_collided);
		Assert.False(far.GetComponent<enemy_movement>().has_collided);
		Assert.True(far.rigidbody2D.velocity.y > 0f);
		Assert.Equal("1", Text("killed"));
		Assert.Null(GameObject.Find("bomb(Clone)"));
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		Play.Frames(60);
		Assert.Null(GameObject.Find("explosion(Clone)"));
	}

	[Theory]
	[InlineData(5, "Personal best : 7pts NEW RECORD!", 7)]
	[InlineData(9, "Personal best : 9pts", 9)]
	public void The_third_passed_enemy_ends_the_game_with_the_score_and_best(int best, string shown, int stored)
	{
		// Seeded before load. Worked: a best of 5 under a score of 7 shows NEW RECORD and stores
		// 7; a best of 9 stays and is shown plainly.
		PlayerPrefs.SetInt("max", best);
		Play.Load("anim");
		Play.Frames(1);
		Assert.Equal((50f, 50f), (Inset("life_count1").width, Inset("life_count1").height));
		GameObject.Find("power_bar").GetComponent<gui_manager>().points = 7;
		PassEnemies(3);
		Assert.Equal(3, Play.output.Count(line => line == "sound life_lost"));
		// The game-over path hides the banner, one line before the last output.
		Assert.Equal("banner hidden", Play.output[^2]);
		Assert.True(new[] { "life_count1", "life_count2", "life_count3" }.All(h => !GameObject.Find(h).guiTexture.enabled));
		Assert.True(GameObject.Find("Gameover").guiText.enabled);
		Assert.Equal("your score : 7pts", Text("Gameover4"));
		Assert.Equal(shown, Text("Gameover3"));
		Assert.Equal(stored, PlayerPrefs.GetInt("max"));
	}

	[Theory]
	[InlineData(300f, "top_scores_upload")]
	[InlineData(220f, "anim")]
	[InlineData(140f, "menu_select")]
	public void After_the_game_taps_throw_nothing_and_the_end_buttons_each_do_their_job(float y, string level)
	{
		PlayerPrefs.SetInt("current_score", -1);
		Play.Load("anim");
		Play.Frames(1);
		GameObject.Find("power_bar").GetComponent<gui_manager>().points = 4;
		PassEnemies(3);
		Play.Tap(1000, 100);
		Assert.Null(GameObject.Find("wooden_crate(Clone)"));
		Play.Tap(640, y);
		Assert.Contains("level " + level, Play.output);
		// Only the top_scores_upload button writes the score, 4; the others leave the seeded −1.
		Assert.Equal(level == "top_scores_upload" ? 4 : -1, PlayerPrefs.GetInt("current_score"));
	}

	[Fact]
	public void The_banner_shows_at_300_frames_and_hides_at_600_in_the_box_game()
	{
		Play.Load("anim");
		Play.Frames(301);
		// Three lines in 301 frames: the load, a first banner hidden, then banner shown; 300
		// frames more end hidden.
		Assert.Equal(new[] { "level anim", "banner hidden", "banner shown" }, Play.output);
		Play.Frames(300);
		Assert.Equal("banner hidden", Play.output[^1]);
	}

	[Fact]
	public void The_tutorial_shows_its_hints_highlights_the_icons_throws_and_returns_to_the_menu()
	{
		Play.Load("tutorial");
		// Running totals: frame 270 shows message2 and the finger; 300, 350 and 400 highlight
		// Weapon_1, 2 and 3 in turn; 440 brings message3 with one wooden crate.
		Play.Frames(270);
		Assert.True(GameObject.Find("message2").guiText.enabled);
		Assert.NotNull(GameObject.Find("finger(Clone)"));
		Play.Frames(30);
		Assert.Equal((60f, 50f, 50f), (Inset("Weapon_1").width, Inset("Weapon_2").width, Inset("Weapon_3").width));
		Play.Frames(50);
		Assert.Equal((50f, 60f, 50f), (Inset("Weapon_1").width, Inset("Weapon_2").width, Inset("Weapon_3").width));
		Play.Frames(50);
		Assert.Equal((50f, 50f, 60f), (Inset("Weapon_1").width, Inset("Weapon_2").width, Inset("Weapon_3").width));
		Play.Frames(40);
		Assert.False(GameObject.Find("message2").guiText.enabled);
		Assert.True(GameObject.Find("message3").guiText.enabled);
		Assert.Single(Engine.objects, o => o.name == "wooden_crate(Clone)");
		// A pass during the tutorial costs no life. PassEnemies adds two frames, so 139 more reach
		// 581 with message4 and a second crate, and 180 more, at 761, return to the menu.
		PassEnemies(1);
		Assert.DoesNotContain("sound life_lost", Play.output);
		Play.Frames(139);
		Assert.Null(GameObject.Find("message3"));
		Assert.True(GameObject.Find("message4").guiText.enabled);
		Assert.Equal(2, Engine.objects.Count(o => o.name == "wooden_crate(Clone)"));
		Play.Frames(180);
		Assert.Equal("level menu_select", Play.output[^1]);
	}

	[Fact]
	public void A_first_landing_on_the_ground_is_Wrong_and_nothing_after_counts()
	{
		Play.Load("landing");
		Play.Frames(1);
		GameObject falling = GameObject.Find("falling");
		// A first ground contact fades the sprite to alpha 0.4, hides life_count3 and shows
		// Wrong!; a later platform contact leaves the text and kill count unchanged.
		Play.Hit("falling", "ground");
		Play.Frames(1);
		Assert.Equal(0.4f, falling.GetComponent<SpriteRenderer>().color.a);
		Assert.False(GameObject.Find("life_count3").guiTexture.enabled);
		Assert.Equal("Wrong!", Text("good"));
		Play.Hit("falling", "platform");
		Assert.Equal(("Wrong!", "0"), (Text("good"), Text("killed")));
	}

	[Fact]
	public void A_contact_below_minus_1_8_is_Good_and_one_above_it_is_judged_nothing()
	{
		Play.Load("landing");
		Play.Frames(1);
		GameObject platform = GameObject.Find("platform");
		// At y −1.7 the contact is above −1.8 and shows nothing; at −2.5 it counts as Good and a
		// kill.
		platform.transform.position = new Vector3(3f, -1.7f, 0f);
		Play.Hit("falling", "platform");
		Assert.False(GameObject.Find("good").guiText.enabled);
		platform.transform.position = new Vector3(3f, -2.5f, 0f);
		Play.Hit("falling", "platform");
		Assert.Equal(("Good!", "1"), (Text("good"), Text("killed")));
		// 121 frames after the Good contact the falling object is gone.
		Play.Frames(121);
		Assert.Null(GameObject.Find("falling"));
	}
}
