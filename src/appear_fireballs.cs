/*
 * Drives the 3D round. Each frame it advances a frame counter, cycles the difficulty, toggles the
 * ad object and spawns a fireball or a barrel at a random height near this object. Other objects
 * call update_points to add score and kill_game to end the round. After kill_game, spawning and
 * scoring stop and OnGUI shows three centred buttons: one stores the score and the others load
 * other scenes. Start must run before Update, because it finds the score text, the game-over text
 * and the ad object by name.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class appear_fireballs : MonoBehaviour
{
	public int count;

	public GameObject fireball;

	public GameObject barrel;

	public int difficulty;

	public AudioClip clip1;

	public AudioClip clip2;

	public GameObject maincamara;

	public bool is_game_alive;

	public int points;

	public GameObject texte;

	public GameObject guitexts;

	public GameObject objectox;

	public Font fonti;

	public appear_fireballs()
	{
	}

	public virtual void update_points()
	{
		if (is_game_alive)
		{
			// Points only count while the round is alive, so hits reported after kill_game add
			// nothing.
			points++;
			texte.guiText.text = RuntimeServices.op_Addition("score ", points.ToString());
		}
	}

	public virtual void Start()
	{
		count = 0;
		difficulty = 1;
		is_game_alive = true;
		texte = GameObject.Find("GUI Text");
		guitexts = GameObject.Find("over");
		objectox = GameObject.Find("AdMobPlugin");
	}

	public virtual void Update()
	{
		count++;
		if (count % 400 == 0)
		{
			difficulty = 2;
		}
		if (count % 800 == 0)
		{
			difficulty = 3;
		}
		if (count % 1200 == 0)
		{
			difficulty = 1;
		}
		// Difficulty is 1, 2 or 3, so the spawn interval is 101, 50 or 33 frames. A multiple of
		// 1200 is also a multiple of 400, and the later check wins, so at count 1200 difficulty
		// ends at 1.
		int spawn_interval = 101 / difficulty;
		// At each multiple of 600 the ad is hidden, and at the other multiples of 300 (300, 900,
		// 1500) it is shown, so it alternates every 300 frames.
		if (count % 600 == 0)
		{
			if (objectox != null)
			{
				objectox.SendMessage("StopShowing", string.Empty);
			}
		}
		else if (count % 300 == 0 && objectox != null)
		{
			objectox.SendMessage("StartShowing", string.Empty);
		}
		if (count % spawn_interval == 0 && is_game_alive)
		{
			Vector3 spawn_position = transform.position;
			spawn_position.y += UnityEngine.Random.Range(-15f, 15f);
			// About 80% of spawns are fireballs and 20% are barrels, each with its own sound
			// played at the camera.
			if (UnityEngine.Random.Range(0, 1f) > 0.2f)
			{
				UnityEngine.Object.Instantiate(fireball, spawn_position, Quaternion.identity);
				AudioSource.PlayClipAtPoint(clip1, maincamara.transform.position);
			}
			else
			{
				UnityEngine.Object.Instantiate(barrel, spawn_position, Quaternion.identity);
				AudioSource.PlayClipAtPoint(clip2, maincamara.transform.position);
			}
		}
	}

	public virtual void kill_game()
	{
		is_game_alive = false;
		if (objectox != null)
		{
			objectox.SendMessage("StopShowing", string.Empty);
		}
	}

	public virtual Rect centerRectangle(Rect someRect, int displace)
	{
		// Centres the rect on screen, then moves it down by displace pixels. The buttons use 60,
		// 140 and 220, so the 60-pixel buttons sit 20 pixels apart.
		someRect.x = (Screen.width - someRect.width) / 2f;
		someRect.y = displace + (Screen.height - someRect.height) / 2f;
		return someRect;
	}

	public virtual void OnGUI()
	{
		if (!is_game_alive)
		{
			guitexts.guiText.enabled = true;
			Rect someRect = new Rect(300f, 10f, 350f, 60f);
			GUIStyle gUIStyle = new GUIStyle("button");
			gUIStyle.fontSize = 28;
			if (GUI.Button(centerRectangle(someRect, 60), "Upload Score", gUIStyle))
			{
				// The score reaches the upload scene through PlayerPrefs under the key
				// current_score.
				PlayerPrefs.SetInt("current_score", points);
				Application.LoadLevel("top_scores_upload");
			}
			if (GUI.Button(centerRectangle(someRect, 140), "Play Again", gUIStyle))
			{
				Application.LoadLevel("game");
			}
			if (GUI.Button(centerRectangle(someRect, 220), "Menu", gUIStyle))
			{
				Application.LoadLevel("menu_select");
			}
			GUI.skin.font = fonti;
		}
	}

	public virtual void Main()
	{
	}
}
