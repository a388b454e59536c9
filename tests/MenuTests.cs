/*
 * Checks the logo, menu, credits and loading scenes through the strings Engine.drawn holds for
 * drawn elements and through the level lines in Play.output.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Logo_is_centred_then_the_menu_loads_at_frame_80()
	{
		Play.Load("logo");
		Play.Frames(79);
		// Rect (384, 232, 512, 256) is centred on (640, 360), and for 79 frames it is the only
		// thing drawn.
		Assert.Equal(new[] { "texture \"logo\" (384, 232, 512, 256)" }, Engine.drawn);
		Assert.DoesNotContain("level menu_select", Play.output);
		Play.Frames(1);
		Assert.Equal("level menu_select", Play.output[^1]);
	}

	[Theory]
	[InlineData(300, "black_loading")]
	[InlineData(220, "top_scores")]
	[InlineData(140, "credits")]
	public void Menu_buttons_load_their_levels(float y, string level)
	{
		Play.Load("menu_select");
		// x 100 lies left of the buttons, which span 465 to 815, so this tap loads nothing; tap y
		// 300, 220 and 140 then pick the rows drawn at 390, 470 and 550.
		Play.Tap(100, y);
		Assert.Equal(new[] { "button \"Play\" (465, 390, 350, 60)", "button \"Top scores\" (465, 470, 350, 60)", "button \"Credits\" (465, 550, 350, 60)" }, Engine.drawn);
		Assert.Equal(new[] { "level menu_select" }, Play.output);
		Play.Tap(640, y);
		Assert.Equal("level " + level, Play.output[1]);
	}

	[Fact]
	public void Credits_show_their_window_and_Back_returns_to_the_menu()
	{
		Play.Load("credits");
		Play.Frames(1);
		Assert.Equal("window \"Credits\" (465, 280, 350, 260)", Engine.drawn[0]);
		Assert.Equal(2, Engine.drawn.FindAll(d => d.StartsWith("text area")).Count);
		Play.Tap(640, 140);
		Assert.Equal("level menu_select", Play.output[^1]);
	}

	[Fact]
	public void Loading_screen_opens_the_game_at_frame_80()
	{
		Play.Load("black_loading");
		Play.Frames(79);
		Assert.Single(Play.output);
		Play.Frames(1);
		Assert.Equal("level game", Play.output[1]);
	}
}
