using UnityEngine;

// Plays level 1 from the menu, as the player does, up to the end of the countdown.
public abstract class PlayTest : GameTest
{
	protected void Play(string style = "kieu1") { Do("tap Start", "wait 3", "tap " + style, "tap Man1", "wait 4.1"); }

	protected static GameObject Player { get { return Find("RootCar"); } }
	protected static CreatMargin Level { get { return Find("CreatMargin").GetComponent<CreatMargin>(); } }

	// Makes one of the level's prefabs at the player's place, moved by (dx, dy).
	protected static GameObject Put(GameObject prefab, string name, float dx, float dy)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab, Player.transform.position + new Vector2(dx, dy), Quaternion.Euler(0, 0, 0));
		go.name = name;
		return go;
	}

	// Removes the cars on the road, so that only a test's own cars meet the player.
	protected static void ClearTraffic()
	{
		foreach (GameObject go in Engine.Objects) if (go.name == "Car") Object.Destroy(go);
		Engine.Step();
	}

	protected static bool Shown(string name) { return Find(name) != null; }
}
