/*
 * Checks the main menu: the music toggle and its icon, the fades to the map and help scenes,
 * Escape to quit, the store, share and ads calls, and how a 320-wide screen scales the layout.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MusicButtonStopsAndStartsTheMusicAndSwapsTheIcon()
	{
		Assert.Contains("MenuMusic stops", Do("tap music"));
		Assert.False(Setting.isMusic);
		Assert.Equal("soundoff", Find("iconmusic").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Contains("MenuMusic plays", Do("tap music"));
		Assert.Equal("soundon", Find("iconmusic").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void StartAndHelpFadeToTheirScenesAndEscapeQuits()
	{
		Assert.Contains("scene: MapNew", Do("tap Start", "wait 3"));
		Assert.Contains("scene: MenuNew", Do("key Escape", "wait 3"));
		Assert.Contains("scene: help", Do("tap Help", "wait 3"));
		// Escape in help goes back to the menu, and Escape on the menu quits.
		Do("key Escape", "wait 3", "key Escape");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void StorePagesShareAndAdsReachThePhoneOnceARun()
	{
		string said = Do("tap Rate", "tap moregame", "tap share", "wait 2", "tap Help", "wait 3", "key Escape", "wait 3");
		// Rate and moregame each open a store page, and the menu, visited twice here, still shows
		// ads and sets them up only once.
		Assert.Equal(2, Regex.Matches(said, Regex.Escape("phone: open https://play.google.com/store/apps/")).Count);
		Assert.Single(Regex.Matches(said, Regex.Escape("phone: shareGame(")));
		Assert.Single(Regex.Matches(said, "phone: ShowAds"));
		Assert.Single(Regex.Matches(said, "ads: set up"));
	}
}

public class NarrowMenuTests : GameTest
{
	/// <summary>
	/// 320 becomes the device width that the camera and scenes read.
	/// </summary>
	public NarrowMenuTests() : base(320) { }

	[Fact]
	public void A320WideScreenWidensTheBackgroundAndNarrowsThePlayScreen()
	{
		Do("wait 0.1");
		Assert.Equal(1.2f, Find("bg").transform.localScale.x);
		Do("tap Start", "wait 3", "tap Man1", "wait 2.1");
		Assert.Equal(210, Setting.PostMouseDrag);
		Assert.Equal(11, Find("txscore").GetComponent<GUIText>().fontSize);
	}
}
