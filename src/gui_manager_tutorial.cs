/*
 * Tutorial variant of the HUD: the same bar texture swapping and point counter, but losing lives
 * is switched off and there is no game-over screen. Start shrinks the bar's inset, shows textura1,
 * finds the counter and hearts by name and resets the counters; callers then drive it through
 * update_points and set_change_bar.
 */
using System;
using UnityEngine;

[Serializable]
public class gui_manager_tutorial : MonoBehaviour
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
	public bool is_game_alive;
	public GameObject Gameover;
	public GameObject Gameover2;
	public GameObject Gameover3;
	public GameObject Gameover4;
	public string highscoreUrl;
	public GameObject camara;

	public void Start()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Same read-modify-write of the struct inset as the main HUD: 50 pixels off the width,
		// then 20 off the height.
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
		this.camara = GameObject.Find("Main Camera");
	}

	/// <summary>
	/// Returns at once, so an enemy getting past never costs a heart or ends the tutorial.
	/// </summary>
	public void enemy_passed(int emoty)
	{
		return;
	}

	public void update_points(int event_points)
	{
		// Each call adds one point and rewrites the "killed" text with the new total.
		this.points = this.points + 1;
		this.points_count.guiText.text = this.points.ToString();
	}

	public void set_change_bar(int cases)
	{
		// 0 to 10 map to textura1 to textura11; other values change nothing.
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
