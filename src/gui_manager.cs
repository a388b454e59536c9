/*
 * Runs the in-game HUD: the bar image, the point counter, three heart icons and the game-over
 * screen. Start finds the scene objects by name and resets the counters. During play, other
 * objects call update_points, set_change_bar and enemy_passed. Losing the third life flips
 * is_game_alive, fills the game-over texts, updates the saved best score and removes the camera's
 * throw_element component. After that, OnGUI draws centered buttons to upload the score, replay or
 * open the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_manager : MonoBehaviour
{
	public Texture2D textura1;
	public Texture2D textura2;
	public Texture2D textura3;
	public Texture2D textura4;
	public Texture2D textura5;
	public Texture2D textura6;
	public Texture2D textura7;
	public Texture2D textura8;
	public Texture2D textura9;
	public Texture2D textura10;
	public Texture2D textura11;
	public int enemies_passed;
	public int remaining_lifes;
	public int points;
	public GameObject points_count;
	public GameObject life_heart1;
	public GameObject life_heart2;
	public GameObject life_heart3;
	/// <summary>
	/// Set false only when lives reach zero, and OnGUI draws the game-over buttons only while it is
	/// false.
	/// </summary>
	public bool is_game_alive;
	public GameObject Gameover;
	public GameObject Gameover2;
	public GameObject Gameover3;
	public GameObject Gameover4;
	public string highscoreUrl;
	public GameObject camara;
	public Rect button1;
	public Rect button2;
	public Font fonti;

	public gui_manager()
	{
		this.button1 = new Rect(500f, 10f, 350f, 260f);
		// centerRectangle keeps this 350x60 size and replaces x and y, so these two coordinates
		// never decide where the buttons sit.
		this.button2 = new Rect(300f, 10f, 350f, 60f);
	}

	public void Start()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Rect is a struct, so each edit reads a copy of pixelInset, changes one side and writes
		// it back; e.g. a 300x60 inset ends as 250x40.
		Rect pixelInset = base.guiTexture.pixelInset;
		pixelInset.width = base.guiTexture.pixelInset.width - 50f;
		base.guiTexture.pixelInset = pixelInset;
		Rect pixelInset1 = base.guiTexture.pixelInset;
		pixelInset1.height = base.guiTexture.pixelInset.height - 20f;
		base.guiTexture.pixelInset = pixelInset1;
		base.guiTexture.texture = this.textura1;
		this.enemies_passed = 0;
		this.points_count = GameObject.Find("killed");
		this.points = 0;
		this.life_heart3 = GameObject.Find("life_count3");
		this.life_heart2 = GameObject.Find("life_count2");
		this.life_heart1 = GameObject.Find("life_count1");
		this.remaining_lifes = 3;
		this.is_game_alive = true;
		this.Gameover = GameObject.Find("Gameover");
		this.Gameover.guiText.enabled = false;
		this.Gameover3 = GameObject.Find("Gameover3");
		this.Gameover3.guiText.enabled = false;
		this.Gameover4 = GameObject.Find("Gameover4");
		this.Gameover4.guiText.enabled = false;
		this.highscoreUrl = "http://www.scoreboard.example/records_display2.php";
		this.camara = GameObject.Find("Main Camera");
	}

	public void enemy_passed(int emoty)
	{
		this.enemies_passed = this.enemies_passed + 1;
		this.remaining_lifes = this.remaining_lifes - 1;
		// Lives count down 3, 2, 1, 0, and the new value picks which heart to hide: heart 3 at
		// two, heart 2 at one, heart 1 plus the game-over sequence at zero.
		if (this.remaining_lifes != 2)
		{
			if (this.remaining_lifes != 1)
			{
				// Below zero no branch matches, so further calls only keep counting
				// enemies_passed.
				if (this.remaining_lifes == 0)
				{
					GameObject ad_plugin = GameObject.Find("AdMobPlugin");
					{
						ad_plugin.SendMessage("StopShowing", "");
						this.life_heart1.guiTexture.enabled = false;
						this.camara.GetComponents<AudioSource>()[0].audio.Play();
						this.is_game_alive = false;
						this.Gameover.guiText.enabled = true;
						this.Gameover4.guiText.enabled = true;
						this.Gameover4.guiText.text = "your score : " + this.points.ToString() + "pts";
						this.Gameover3.guiText.enabled = true;
						// GetInt yields 0 when no "max" key has been saved, so the first finished
						// run with any points sets a record; a tie keeps the old best and shows no
						// record text.
						int best_score = PlayerPrefs.GetInt("max");
						if (best_score < this.points)
						{
							this.Gameover3.guiText.text = "Personal best : " + this.points.ToString() + "pts" + " NEW RECORD!";
							PlayerPrefs.SetInt("max", this.points);
						}
						else
						{
							this.Gameover3.guiText.text = "Personal best : " + best_score.ToString() + "pts";
						}
						UnityEngine.Object.Destroy(this.camara.transform.GetComponent("throw_element"));
					}
				}
				return;
			}
			{
				this.life_heart2.guiTexture.enabled = false;
				this.camara.GetComponents<AudioSource>()[0].audio.Play();
				return;
			}
		}
		{
			this.life_heart3.guiTexture.enabled = false;
			this.camara.GetComponents<AudioSource>()[0].audio.Play();
			return;
		}
	}

	public void OnGUI()
	{
		if (!this.is_game_alive)
		{
			GUIStyle gUIStyle = new GUIStyle("button");
			gUIStyle.fontSize = 28;
			if (GUI.Button(this.centerRectangle(this.button2,60), "Upload Score", gUIStyle))
			{
				// The score is handed to the upload scene through PlayerPrefs under
				// "current_score".
				PlayerPrefs.SetInt("current_score", this.points);
				Application.LoadLevel("top_scores_upload");
			}
			if (GUI.Button(this.centerRectangle(this.button2,140), "Play Again", gUIStyle))
			{
				Application.LoadLevel("anim");
			}
			if (GUI.Button(this.centerRectangle(this.button2,220), "Menu", gUIStyle))
			{
				Application.LoadLevel("menu_select");
			}
			GUI.skin.font = this.fonti;
		}
	}

	public Rect centerRectangle(Rect someRect, int displace)
	{
		// Centers the rect, then moves it down by displace pixels: on 1280x720 a 350x60 rect gets
		// x=465 and y=60+330=390; offsets 60, 140 and 220 stack the buttons 80 pixels apart with
		// 20-pixel gaps.
		someRect.x = (Screen.width - someRect.width) / 2f;
		someRect.y = displace + (Screen.height - someRect.height) / 2f;
		return someRect;
	}

	public void update_points(int event_points)
	{
		this.points = this.points + 1;
		this.points_count.guiText.text = this.points.ToString();
	}

	public void set_change_bar(int cases)
	{
		// Values 0 to 10 select textura1 to textura11 (e.g. 4 shows textura5); any other value
		// leaves the current texture in place.
		if (cases == 0)
		{
			base.guiTexture.texture = this.textura1;
		}
		if (cases == 1)
		{
			base.guiTexture.texture = this.textura2;
		}
		if (cases == 2)
		{
			base.guiTexture.texture = this.textura3;
		}
		if (cases == 3)
		{
			base.guiTexture.texture = this.textura4;
		}
		if (cases == 4)
		{
			base.guiTexture.texture = this.textura5;
		}
		if (cases == 5)
		{
			base.guiTexture.texture = this.textura6;
		}
		if (cases == 6)
		{
			base.guiTexture.texture = this.textura7;
		}
		if (cases == 7)
		{
			base.guiTexture.texture = this.textura8;
		}
		if (cases == 8)
		{
			base.guiTexture.texture = this.textura9;
		}
		if (cases == 9)
		{
			base.guiTexture.texture = this.textura10;
		}
		if (cases == 10)
		{
			base.guiTexture.texture = this.textura11;
		}
	}

	public void Main()
	{
		return;
	}
}
