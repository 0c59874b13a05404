// The host's part: builds the PlayNew scene.
using UnityEngine;

public static partial class Scenes
{
	static void PlayNew()
	{
	}
}
