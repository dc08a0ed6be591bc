/*
 * Tests the main menu. Its store buttons print url lines, play goes through LoadingScene to
 * scene1, and Escape opens an exit popup whose buttons answer. A second visit to the menu leaves
 * one music object, and LoadingScene picks its target from SceneNumber.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuOpensTheStoresAndPlayGoesThroughLoadingToScene1()
	{
		Start("mainscene");
		Do("wait 3", "click rateus", "click moregames", "wait 0.6");
		Assert.True(Playing("click1") && Playing("hit2") && Playing("hit1"));
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.farmgame", Output);
		Assert.Contains("url https://play.google.com/store/apps/developer?id=ExampleStudio", Output);
		Assert.True(Obj("flare").transform.eulerAngles.z < -10);

		Do("click play", "wait 0.4");
		Assert.True(Playing("hit"));
		// After 0.4 seconds the menu is still loaded. The switch comes within the next 0.2
		// seconds, and Left(1, ...) confirms that it went through LoadingScene with number 1.
		Assert.Equal("mainscene", Player.BuildList[Application.loadedLevel]);
		Do("wait 0.2");
		Left(1, "scene1");
		Assert.True(Playing("bgsound"));
	}

	[Fact]
	public void TheMenuEnteredAgainKeepsOneMusicObject()
	{
		Start("mainscene");
		Do("wait 3", "click play", "wait 1", "key Escape", "wait 0.2");
		Assert.Equal("mainscene", Player.BuildList[Application.loadedLevel]);
		var music = Obj("bgsound");
		// Renaming the found object makes the next search by that name return null only if no
		// second bgsound exists, which proves there is one copy.
		music.name = "music";
		Assert.Null(Obj("bgsound"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void EscapeOpensTheExitPopupAndItsButtonsAnswer()
	{
		Start("mainscene");
		Do("wait 3");
		Refused("click yes", "can't be found");
		Do("key Escape");
		var popup = Obj("ExitPopUp").GetComponent<ExitPopUp>();
		Assert.True(Obj("ExitPopBg").activeSelf);
		Assert.Contains(Obj("ExitPopBg").GetComponent<Image>().color, popup.arrayOfColors);
		Assert.DoesNotContain(new[] { "play", "rateus", "moregames" }, name => Obj(name).activeSelf);
		Refused("click play", "can't be found");

		Do("click no");
		Assert.False(Obj("ExitPopBg").activeSelf);
		Assert.Equal(Color.white, Obj("ExitPopBg").GetComponent<Image>().color);
		Assert.All(new[] { "play", "rateus", "moregames" }, name => Assert.True(Obj(name).activeSelf));

		Do("key Escape", "click rate", "click morefun");
		Assert.Equal(2, Output.Split('\n').Count(l => l.StartsWith("url ")));
		// Do returns false once yes quits the game, and quit must be the last output line.
		Assert.False(Do("click yes"));
		Assert.EndsWith("quit", Output.TrimEnd());
	}

	[Theory]
	[InlineData(0, "mainscene")]
	[InlineData(9, "scene9")]
	public void LoadingSceneLoadsTheStepOfItsNumberElseTheMenu(int number, string scene)
	{
		Start("LoadingScene");
		LoadingScene.SceneNumber = number;
		Do("wait 0.1");
		Assert.Equal(scene, Player.BuildList[Application.loadedLevel]);
	}
}
