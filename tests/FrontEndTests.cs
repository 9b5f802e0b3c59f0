using System.IO;
using UnityEngine;
using Xunit;

public class FrontEndTests
{
	readonly Game game = new Game(TextWriter.Null);

	static string Material(string name)
	{
		return GameObject.Find(name).GetComponent<Renderer>().material.name;
	}

	[Theory]
	[InlineData("mainOptions", "optionsBack", "options")]
	[InlineData("mainPlay", "playBack", "play")]
	[InlineData("mainGuide", "guideBack", "guide")]
	[InlineData("mainCredits", "creditsBack", "credits")]
	public void EachMenuScreenComesInFromMainAndBackAgain(string open, string back, string screen)
	{
		Animation menu = GameObject.Find("Frontend").GetComponent<Animation>();
		Assert.StartsWith("frontend01 screen=frontend_" + screen + "_in01 ", game.Run("tap " + open));
		Assert.Equal("frontend_main_out01", menu.lastBlended);
		Assert.Equal(new[] { "menuForwardAudio" }, game.sounds);
		Assert.StartsWith("frontend01 screen=frontend_main_in01 ", game.Run("tap " + back));
		Assert.Equal("frontend_" + screen + "_out01", menu.lastBlended);
		Assert.Equal(new[] { "menuBackAudio" }, game.sounds);
	}

	[Fact]
	public void SoundOffAndOnAreSavedHighlightedAndAppliedAgainWhenTheNextSceneStarts()
	{
		Assert.Contains(" sound=off ", game.Play("tap mainOptions", "tap optionsOff"));
		Assert.Equal(1, PlayerPrefs.GetInt("Audio Volume"));
		Assert.Equal(("materialGreen", "materialLightGreen"), (Material("optionsOff"), Material("optionsOn")));
		foreach (string[] nextScene in new[] { new[] { "tap mainPlay", "tap playLevel01" }, new[] { "floor", "wait 3.5" }, new[] { "tap scoreContinue", "wait 0.5" } })
		{
			AudioListener.volume = 1;
			game.Play(nextScene);
			Assert.Equal(0, AudioListener.volume);
		}

		Assert.Contains(" sound=on ", game.Play("tap mainOptions", "tap optionsOn"));
		Assert.Equal(0, PlayerPrefs.GetInt("Audio Volume"));
		Assert.Equal(("materialLightGreen", "materialGreen"), (Material("optionsOff"), Material("optionsOn")));
	}

	[Fact]
	public void TheControlSchemeIsSavedHighlightedAndSteersTheNextLevel()
	{
		Assert.Contains(" controls=tilt ", game.Play("tap mainOptions", "tap optionsTilt"));
		Assert.Equal(1, PlayerPrefs.GetInt("Control Scheme"));
		Assert.Equal(("materialGreen", "materialLightGreen"), (Material("optionsTilt"), Material("optionsTouch")));
		Assert.Contains(" player=0.00,0.00,0.00 ", game.Play("tap mainPlay", "tap playLevel01", "hold 900 320 0.5"));
		Assert.DoesNotContain(" player=0.00,", game.Play("tilt 0.5 0 -0.87", "wait 0.5"));

		Assert.Contains(" controls=touch ", game.Play("tap exit", "tap mainOptions", "tap optionsTouch"));
		Assert.Equal(0, PlayerPrefs.GetInt("Control Scheme"));
		Assert.Equal(("materialLightGreen", "materialGreen"), (Material("optionsTilt"), Material("optionsTouch")));
		Assert.Contains(" player=0.00,0.00,0.00 ", game.Play("tap mainPlay", "tap playLevel01", "wait 0.5"));
		Assert.DoesNotContain(" player=0.00,", game.Run("hold 900 320 0.5"));
	}

	[Theory]
	[InlineData("playLevel01", "constructionzone01", 0)]
	[InlineData("playLevel02", "skyrise01", 1)]
	[InlineData("playLevel03", "cave01", 2)]
	[InlineData("playLevel04", "slenderman01", 3)]
	public void EachLevelButtonLoadsItsLevelWhichRecordsItselfAsPlayedLast(string button, string level, int index)
	{
		PlayerPrefs.SetInt("Last Level Played", -1);
		Assert.StartsWith(level + " score=0 ", game.Play("tap mainPlay", "tap " + button));
		Assert.Equal(index, PlayerPrefs.GetInt("Last Level Played"));
		Assert.Equal(index, gui_gamemenu01.lastLevel);
	}

	[Fact]
	public void EachGuideTabShowsOnlyItsInfoAndIsHighlighted()
	{
		game.Run("tap mainGuide");
		foreach (string tab in new[] { "Dying", "Controls", "Main" })
		{
			Assert.EndsWith(" guide=guide" + tab + "Info", game.Run("tap guide" + tab + "Nav"));
			foreach (string other in new[] { "Main", "Dying", "Controls" })
				Assert.Equal(other == tab ? "materialGreen" : "materialLightGreen", Material("guide" + other + "Nav"));
		}
	}

	[Fact]
	public void QuitOnTheMainScreenEndsTheGame()
	{
		Assert.Equal("quit", game.Run("tap mainExit"));
		Assert.True(game.over);
	}

	[Theory]
	[InlineData(1024, 768, 1.5f)]
	[InlineData(1136, 640, 1.775f)]
	public void TheFrontEndAndScoreScreenAreNeverNarrowerThanThreeToTwo(int width, int height, float aspect)
	{
		Screen.SetResolution(width, height, true);
		Application.LoadLevel("frontend01");
		game.Run("wait 0.02");
		Assert.Equal(aspect, Camera.main.aspect, 3);
		game.Play("tap mainPlay", "tap playLevel01", "floor", "wait 3.5");
		Assert.Equal(aspect, Camera.main.aspect, 3);
	}

	[Fact]
	public void AFingerThatComesUpOnAnotherButtonOrOnNothingSelectsNothing()
	{
		string main = game.Run("wait 0.02");
		Vector2 down = Camera.main.WorldToScreenPoint(GameObject.Find("mainPlay").transform.position);
		Vector2 up = Camera.main.WorldToScreenPoint(GameObject.Find("mainOptions").transform.position);
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Stationary, TouchPhase.Ended })
		{
			Input.touches = new[] { new Touch { position = phase == TouchPhase.Began ? down : up, phase = phase } };
			Assert.Equal(main, game.Run("wait 0.02"));
		}
		Assert.Equal(main, game.Run("hold 10 10 0"));
		Assert.Equal(main, game.Slide(Camera.main, "mainPlay", "mainOptions"));
		Assert.Empty(game.sounds);
	}
}
