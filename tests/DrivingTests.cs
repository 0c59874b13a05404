/*
 * Plays level 1 in each steering style and checks the countdown start, moving traffic, score and
 * clock, the points for passed and turning cars, and that levels built from changed map values
 * still run.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class DrivingTests : PlayTest
{
	[Fact]
	public void TheCountdownStartsARunWhereRoadTrafficScoreAndClockMove()
	{
		Play();
		Assert.True(Setting.startRun);
		Assert.Null(Find("Number"));
		float carY = Find("Car").transform.position.y;
		Player.transform.position = new Vector2(-2.5f, -1);
		Do("wait 6.2");
		Assert.True(Find("Car") == null || Find("Car").transform.position.y != carY);
		Assert.True(Score.numberScore > 0);
		// The clock counts whole seconds of the run since the countdown, so 6.2 seconds reads
		// 00:06.
		Assert.Equal("00:06", Find("txtime").GetComponent<GUIText>().text);
		Assert.True(int.Parse(Find("txscore").GetComponent<GUIText>().text) > 0);
	}

	[Fact]
	public void PassedCarsScoreTenAndTurningCarsFifteen()
	{
		Play();
		ClearTraffic();
		// A car placed just ahead and to the right is passed at once: a plain car scores 10 and a
		// turning one 15, so the total goes 10, then 25.
		Put(Level.ListCarDefaul[0], "Car", 1.5f, 1.45f);
		Do("wait 0.1");
		Assert.Equal(10, Score.numberScore);
		Put(Level.ListCarleft[4], "Car", 1.5f, 1.45f);
		Do("wait 0.1");
		Assert.Equal(25, Score.numberScore);
	}

	[Fact]
	public void ButtonsAndArrowKeysSteerInStyleOne()
	{
		Play("kieu1");
		Do("press ClickRight", "wait 0.5", "release");
		float x = Player.transform.position.x;
		Assert.True(x > 0.3f);
		Do("hold LeftArrow 0.5");
		Assert.True(Player.transform.position.x < x - 0.3f);
	}

	[Fact]
	public void DragSteersInStyleThree()
	{
		Play("kieu3");
		Do("press BgColider", "drag 400", "release");
		Assert.True(Player.transform.position.x > 0.5f);
	}

	[Fact]
	public void TiltSteersInStyleTwo()
	{
		Play("kieu2");
		Do("tilt -0.5", "wait 0.2");
		Assert.True(Player.transform.position.x < -0.5f);
	}

	// Plays level 1 with some of its map values changed, as another map file would give them.
	void PlayLevelOneWith(params string[] keysAndValues)
	{
		Do("tap Start", "wait 3");
		// listMap holds one Hashtable per level, and the pairs are written into level 1's before
		// Man1 is tapped, so the play scene reads them.
		for (int i = 0; i < keysAndValues.Length; i += 2) ((Hashtable)Setting.listMap[0])[keysAndValues[i]] = keysAndValues[i + 1];
		Do("tap Man1", "wait 4.1");
	}

	[Fact]
	public void ALevelWithoutTurningCarsOrTrucksIsBuiltAndRuns()
	{
		PlayLevelOneWith(Constan.OTOCONRETRAI, "0", Constan.XETAITHUONG, "0");
		Assert.True(Setting.startRun);
		// At the default width of 480 the score text is 21 points, while NarrowMenuTests sees 11
		// at 320.
		Assert.Equal(21, Find("txscore").GetComponent<GUIText>().fontSize);
		Do("wait 1");
		Assert.NotNull(Find("Car"));
	}

	[Fact]
	public void PotholesComeEvenlyAcrossTheLevelsScore()
	{
		// MaxScore 200 with three potholes: one past each of 50, 100 and 150.
		PlayLevelOneWith(Constan.OGA, "3");
		foreach (int score in new[] { 51, 101, 151 })
		{
			Score.numberScore = score;
			Do("wait 0.1");
		}
		Assert.Equal(3, Engine.Objects.Count(go => go.name == "Pothole"));
	}
}
