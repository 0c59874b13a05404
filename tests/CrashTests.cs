/*
 * Checks the crash rules after clearing the road: side hits cost a life at most once in two
 * seconds, a rear hit only removes the car, trucks end the game or blow up cars, potholes slow the
 * road and ambulances restore a life.
 */
using UnityEngine;
using Xunit;

public class CrashTests : PlayTest
{
	public CrashTests()
	{
		Play();
		ClearTraffic();
	}

	/// <summary>
	/// Places a car just left of the player, lets it touch the player for a tenth of a second, then
	/// destroys it so that it cannot hit again.
	/// </summary>
	void SideHit()
	{
		GameObject car = Put(Level.ListCarDefaul[0], "Car", -0.45f, 0);
		Do("wait 0.1");
		Object.Destroy(car);
	}

	[Fact]
	public void ASideHitCostsALifeAtMostOnceInTwoSeconds()
	{
		SideHit();
		Assert.Equal(2, RootCar.countlife);
		Assert.False(Shown("life2"));
		SideHit();
		Assert.Equal(2, RootCar.countlife);
		Do("wait 2");
		SideHit();
		Assert.Equal(1, RootCar.countlife);
		Assert.False(Shown("FormGameover"));
	}

	[Fact]
	public void TheThirdLossEndsTheGameShowingTheUnbeatenBest()
	{
		// A best of 150 is above this run's score, so it must stay, and the game-over form shows
		// it against the level's MaxScore of 200.
		PlayerPrefs.SetInt("Highest0", 150);
		Put(Level.listMargin[1], "Right", 0.4f, 0);
		Do("wait 2.1");
		SideHit();
		Do("wait 2.1");
		SideHit();
		Do("wait 1.1");
		Assert.True(Shown("FormGameover"));
		Assert.Equal("150/200", Find("txhightscore").GetComponent<GUIText>().text);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AHitFromBehindDestroysTheCarAndCostsNoLife()
	{
		GameObject car = Put(Level.ListCarDefaul[0], "Car", 0.1f, 0.7f);
		Do("wait 0.1");
		// A destroyed object compares equal to null, so this checks that the car was removed.
		Assert.True(car == null);
		Assert.Equal(3, RootCar.countlife);
	}

	[Fact]
	public void ATruckEndsTheGameAtOnceAndABeatenBestIsKept()
	{
		PlayerPrefs.SetInt("Highest0", 20);
		Score.numberScore = 30;
		Put(Level.ListCarBig[0], "BigCar", 0, 0.9f);
		Do("wait 1.1");
		Assert.Equal(3, RootCar.countlife);
		Assert.True(Shown("FormGameover"));
		Assert.Equal(Score.numberScore, PlayerPrefs.GetInt("Highest0"));
		Assert.Equal(Score.numberScore + "/200", Find("txhightscore").GetComponent<GUIText>().text);
	}

	[Fact]
	public void ATruckBlowsUpACarItHits()
	{
		GameObject car = Put(Level.ListCarDefaul[0], "Car", -0.9f, 4);
		Put(Level.ListCarBig[0], "BigCar", -0.9f, 4.5f);
		Do("wait 0.1");
		Assert.True(car.transform.Find("Boom").gameObject.activeInHierarchy);
		Do("wait 0.5");
		Assert.True(car == null);
	}

	[Fact]
	public void APotholeSlowsTheRoad()
	{
		Do("wait 2.5");
		float speed = Setting.speed;
		Put(Level.Pothole, "Pothole", 0, 0);
		Do("wait 0.2");
		Assert.False(Setting.MarginDown);
		Assert.True(Setting.speed < speed);
	}

	[Fact]
	public void AnAmbulanceGivesALostLifeBack()
	{
		SideHit();
		Put(Level.CarAb, "CarAmbulance", 0, 0.5f);
		Do("wait 0.1");
		Assert.Equal(3, RootCar.countlife);
		Assert.True(Shown("life2"));
	}
}
