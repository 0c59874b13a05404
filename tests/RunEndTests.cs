/*
 * Plays level 1 and checks how a run ends or stops: fuel running down, the blinking gauge, refill
 * cans, winning at MaxScore, and pausing, resuming, replaying or leaving.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RunEndTests : PlayTest
{
	public RunEndTests() { Play(); }

	[Fact]
	public void FuelRunsDownSendsACanAndEmptyEndsTheGame()
	{
		ClearTraffic();
		Do("wait 6.2");
		// After 6.2 seconds of the run the fuel counter reads 24 and a gas can is due.
		Assert.Equal(24, DongHoXang.timeCountDown);
		Assert.True(CreatMargin.iscreatGas);
		// With one second of fuel left, 1.1 seconds empties it, and the game-over form stops time.
		DongHoXang.timeCountDown = 1;
		Do("wait 1.1");
		Assert.True(Shown("FormGameover"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TheGaugeBlinksRedAndGreyBelowTenSecondsOfFuel()
	{
		ClearTraffic();
		DongHoXang.timeCountDown = 9;
		SpriteRenderer gauge = Find("bgxang").GetComponent<SpriteRenderer>();
		List<Color> seen = new List<Color>();
		// Sampling ten times a tenth of a second apart catches both colours of the blink.
		for (int i = 0; i < 10; i++)
		{
			Do("wait 0.1");
			seen.Add(gauge.color);
		}
		Assert.Contains(new Color32(232, 78, 94, 225), seen);
		Assert.Contains(new Color32(225, 225, 225, 225), seen);
	}

	[Fact]
	public void ACanRefillsTheFuelToThirtyAtMost()
	{
		// 20 plus a can would pass 30, so the refill stops at 30 and the can is removed.
		DongHoXang.timeCountDown = 20;
		GameObject can = Put(Level.Binhxang, "Gas", 0, 0);
		Do("wait 0.1");
		Assert.Equal(30, DongHoXang.timeCountDown);
		Assert.True(can == null);
	}

	[Fact]
	public void ReachingMaxScoreUnlocksTheNextLevelAndShowsTheWinForm()
	{
		Score.numberScore = Setting.MaxScore;
		Do("wait 0.1");
		// Only the next level's key is set.
		Assert.Equal(1, PlayerPrefs.GetInt("Map2"));
		Assert.Equal(0, PlayerPrefs.GetInt("Map3"));
		Assert.Contains("ads: interstitial", Do("wait 4"));
		Assert.True(Shown("FormWin"));
		Assert.Contains("scene: MapNew", Do("tap BtnNextmap", "wait 3"));
		Assert.False(Shown("lock2"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestoresIt()
	{
		Do("key Escape");
		Assert.True(Shown("FormPause"));
		Assert.Equal(0, Time.timeScale);
		string clock = Find("txtime").GetComponent<GUIText>().text;
		Do("wait 2");
		Assert.Equal(clock, Find("txtime").GetComponent<GUIText>().text);
		Do("tap BtnResume");
		Assert.False(Shown("FormPause"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Setting.startRun);
	}

	[Fact]
	public void PauseButtonsReplayOrLeaveTheLevel()
	{
		Do("tap BtnPause");
		Assert.Contains("scene: PlayNew", Do("tap BtnReplay", "wait 3"));
		Do("wait 2", "tap BtnPause");
		Assert.Contains("scene: MapNew", Do("tap BtnExit", "wait 3"));
		// Man1 is tapped on the map, then the countdown is waited out before pausing again.
		Do("tap Man1", "wait 5", "tap BtnPause");
		Assert.Contains("scene: MapNew", Do("tap Btnmap", "wait 3"));
	}
}
