/*
 * Opens the map scene and checks style highlighting, which locks show, and that only unlocked
 * levels start the play scene with their level index and rank id.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class MapTests : GameTest
{
	public MapTests() { Do("tap Start", "wait 3"); }

	[Fact]
	public void StylesHighlightAndOnlyUnlockedLevelsStart()
	{
		Assert.Equal("300", ((Hashtable)Setting.listMap[1])[Constan.MOCDIEM]);
		Do("tap kieu3");
		Assert.Equal(3, Setting.numStylePlay);
		Assert.Equal(new Color(182 / 255f, 175 / 255f, 76 / 255f, 225 / 255f), Find("kieu3").GetComponent<SpriteRenderer>().color);
		Assert.NotEqual(Find("kieu3").GetComponent<SpriteRenderer>().color, Find("kieu1").GetComponent<SpriteRenderer>().color);
		Assert.Null(Find("lock1"));
		Assert.NotNull(Find("lock2"));
		Assert.DoesNotContain("scene:", Do("tap Man2", "wait 3"));
		Assert.Contains("scene: PlayNew", Do("tap Man1", "wait 3"));
		// Level 1 gives index 0 and rank id 1007, and level 3 gives 2 and 1009.
		Assert.Equal(0, Setting.leverG);
		Assert.Equal("1007", Setting.LeverRank);
	}

	[Fact]
	public void AnUnlockedLevelHidesItsLockAndStarts()
	{
		// Map3 set to 1 unlocks level 3, and leaving and reentering the map scene makes it read
		// the key again.
		PlayerPrefs.SetInt("Map3", 1);
		Do("key Escape", "wait 3", "tap Start", "wait 3");
		Assert.Null(Find("lock3"));
		Assert.NotNull(Find("lock2"));
		Assert.Contains("scene: PlayNew", Do("tap Man3", "wait 3"));
		Assert.Equal(2, Setting.leverG);
		Assert.Equal("1009", Setting.LeverRank);
	}
}
