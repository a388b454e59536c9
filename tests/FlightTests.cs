/*
 * Drives the game and missile scenes frame by frame through Play and Engine, then checks flight,
 * obstacle spawning, scoring, crashes, terrain recycling, the banner and a homing missile. Results
 * are read from scene objects, PlayerPrefs and the printed output lines. Every test here starts
 * with Play.Load, which replaces Play.output, so output checks see only that test's lines. The
 * static lookups search the live scene on each access, so they are only meaningful after a load.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FlightTests
{
	static GameObject Enemy => GameObject.Find("Enemy");

	static appear_fireballs Spawner => GameObject.Find("GameObject").GetComponent<appear_fireballs>();

	/// <summary>
	/// Searches Engine.objects on every access and returns the first object with a
	/// fire_ball_manager, or null before any obstacle exists; the crash test keeps its result in a
	/// local to hold on to one obstacle.
	/// </summary>
	static GameObject Obstacle => Engine.objects.FirstOrDefault(o => o.GetComponent<fire_ball_manager>() != null);

	[Fact]
	public void A_tap_flaps_Enemy_up_its_wings_fast_for_20_frames_and_the_camera_follows()
	{
		Play.Load("game");
		Play.Frames(1);
		Transform wings = Enemy.transform.GetChild(0);
		Assert.Equal(0.5f, wings.GetComponent<Animation>()["copy_wing_01"].speed);
		Play.Tap(1, 1);
		Assert.True(Enemy.rigidbody.velocity.y > 10f);
		Assert.Equal(2f, wings.GetComponent<Animator>().speed);
		// The tap frame plus these 19 make 20 frames at speed 2, and the next single frame must
		// drop it back to 1.
		Play.Frames(19);
		Assert.Equal(2f, wings.GetComponent<Animator>().speed);
		Play.Frames(1);
		Assert.Equal(1f, wings.GetComponent<Animator>().speed);
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		Assert.Equal((29f, 10.92915f, 26f), (camera.x, camera.y, camera.z));
	}

	// Each frame ends with gravity (-17) applied once; the pushes are forces over 1/60 s.
	[Theory]
	[InlineData(10f, null, "i", 880f)]
	[InlineData(26f, 1f, null, -10f)]
	[InlineData(-3f, null, null, 50f)]
	public void Pushes_follow_the_height(float height, float? tapX, string key, float push)
	{
		Play.Load("game");
		Play.Frames(1);
		Enemy.transform.position = new Vector3(0f, height, 0f);
		Enemy.rigidbody.velocity = new Vector3(0f, 0f, 0f);
		// A null tapX sends no tap. Worked rows from rest: height 10 with key i gives (880 − 17) /
		// 60 ≈ 14.383; height 26 with a tap gives (−10 − 17) / 60 = −0.45; height −3 with no input
		// gives (50 − 17) / 60 = 0.55.
		Engine.Frame(tapX == null ? null : new Vector2(tapX.Value, 1f), key);
		Assert.Equal((push - 17f) / 60f, Enemy.rigidbody.velocity.y, 3);
	}

	[Fact]
	public void Obstacles_come_every_101_frames_with_their_sound_and_score_once_when_past()
	{
		Play.Load("game");
		// The first obstacle appears by frame 101 at z 100 with a height from −5 to 25, and its
		// sound is the newest output line.
		Play.Frames(101);
		Vector3 spawned = Obstacle.transform.position;
		Assert.True(spawned.z == 100f && spawned.y >= -5f && spawned.y <= 25f);
		Assert.Contains(Play.output[^1], new[] { "sound fireball", "sound barrel" });
		Play.Frames(10);
		Assert.True(Obstacle.transform.position.z < 100f);
		Assert.NotEqual(Quaternion.identity, Obstacle.transform.GetChild(0).rotation);
		// 101 + 10 + 189 makes 300 frames, by which the score text reads exactly 1.
		Play.Frames(189);
		Assert.Equal("score 1", GameObject.Find("GUI Text").guiText.text);
	}

	[Fact]
	public void Spawn_interval_steps_from_101_to_50_to_33_frames()
	{
		Play.Load("game");
		System.Collections.Generic.List<int> spawns = new System.Collections.Generic.List<int>();
		// Swaps Engine.output for a hook that records Spawner.count at each line starting with
		// sound, so Play.output gets nothing more in this test.
		Engine.output = line => { if (line.StartsWith("sound")) spawns.Add(Spawner.count); };
		Play.Frames(900);
		// Steps of 101 three times, then 97 to 400 and 50 to 450; from 750 on the steps are 75 and
		// then 33.
		Assert.Equal(new[] { 101, 202, 303, 400, 450 }, spawns.Take(5));
		Assert.Equal(new[] { 750, 825, 858 }, spawns.SkipWhile(c => c < 750).Take(3));
	}

	[Theory]
	[InlineData(300f, "top_scores_upload")]
	[InlineData(220f, "game")]
	[InlineData(140f, "menu_select")]
	public void A_crash_drops_Enemy_ends_the_game_and_the_end_buttons_work(float y, string level)
	{
		Play.Load("game");
		Play.Frames(110);
		GameObject obstacle = Obstacle;
		// Points 7 and a current_score of −1 let the last check tell which end button stored the
		// score: only top_scores_upload writes 7.
		Spawner.points = 7;
		PlayerPrefs.SetInt("current_score", -1);
		Engine.Hit(Enemy, obstacle);
		Play.Frames(1);
		Assert.Contains("sound crash", Play.output);
		Assert.Null(GameObject.Find("ala_derecha"));
		Assert.Equal("explosion(Clone)", Enemy.transform.GetChild(1).gameObject.name);
		Assert.True(GameObject.Find("Main Camera").GetComponent<camera_rotation>().ishit);
		Assert.True(obstacle.rigidbody.useGravity);
		// Cleared so the spawn-sound check below sees only lines from after the crash.
		Play.output.Clear();
		Play.Frames(200);
		Assert.True(Enemy.transform.position.y < 0f);
		Assert.DoesNotContain(Play.output, line => line == "sound fireball" || line == "sound barrel");
		Assert.True(GameObject.Find("over").guiText.enabled);
		Play.Tap(640, y);
		Assert.Contains("level " + level, Play.output);
		Assert.Equal(level == "top_scores_upload" ? 7 : -1, PlayerPrefs.GetInt("current_score"));
	}

	[Fact]
	public void A_terrain_piece_past_805_asks_once_for_the_next_and_goes_past_2605()
	{
		Play.Load("game");
		Play.Frames(1);
		GameObject piece = GameObject.Find("terrain");
		// Three frames from z −804.9 must yield exactly one terrain(Clone), 1000 further along z
		// at the same x.
		piece.transform.position = new Vector3(-500f, -20f, -804.9f);
		Play.Frames(3);
		GameObject[] next = Engine.objects.Where(o => o.name == "terrain(Clone)").ToArray();
		Assert.Single(next);
		Assert.Equal(1000f, next[0].transform.position.z - piece.transform.position.z, 2);
		Assert.Equal(-500f, next[0].transform.position.x);
		piece.transform.position = new Vector3(-500f, -20f, -2604.9f);
		Play.Frames(1);
		Assert.Null(GameObject.Find("terrain"));
	}

	[Fact]
	public void The_banner_shows_at_300_frames_and_hides_at_600()
	{
		Play.Load("game");
		Play.Frames(299);
		Assert.DoesNotContain("banner shown", Play.output);
		Play.Frames(1);
		Assert.Equal("banner shown", Play.output[^1]);
		Play.Frames(300);
		Assert.Equal("banner hidden", Play.output.Last(line => line.StartsWith("banner")));
	}

	[Fact]
	public void The_missile_locks_the_enemy_within_100_flies_at_it_and_stops_when_hit()
	{
		Play.Load("missile");
		Play.Frames(1);
		Assert.Equal(2, Play.output.Count(line => line == "error: SendMessage escaping_missile has no receiver!"));
		GameObject missile = GameObject.Find("missile"), near = GameObject.Find("near");
		Assert.Equal(near, missile.GetComponent<bala_dinamics>().locked_enemy);
		Assert.True(missile.collider.enabled);
		float distance = Vector3.Distance(missile.transform.position, near.transform.position);
		Play.Frames(10);
		// Ten frames close the distance by 20, two units a frame, checked to one decimal place.
		Assert.Equal(distance - 20f, Vector3.Distance(missile.transform.position, near.transform.position), 1);
		Play.Hit("missile", "near");
		Assert.Equal("error: SendMessage bird_is_hit has no receiver!", Play.output[^1]);
		Assert.False(missile.transform.GetChild(0).GetComponent<ParticleEmitter>().emit);
		Assert.False(missile.collider.enabled);
		Vector3 stopped = missile.transform.position;
		Play.Frames(10);
		Assert.Equal(stopped, missile.transform.position);
		// 1 + 10 + 10 + 592 makes 613 frames since load, by which the missile object is gone.
		Play.Frames(592);
		Assert.Null(GameObject.Find("missile"));
	}
}
