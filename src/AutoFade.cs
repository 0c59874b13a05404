using UnityEngine;
using System.Collections;

/// <summary>
/// Fades the screen to a colour, loads a level, then fades back in. One fade runs at a time; a call
/// made while one runs is ignored. The fading object outlives the load and removes itself at the end.
/// </summary>
public class AutoFade : MonoBehaviour {
	private static AutoFade fading;
	private SpriteRenderer cover;

	public static void LoadLevel(string levelName, float fadeOutTime, float fadeInTime, Color color) {
		if (fading != null) {
			return;
		}
		GameObject go = new GameObject("AutoFade");
		DontDestroyOnLoad(go);
		fading = go.AddComponent<AutoFade>();
		fading.cover = go.AddComponent<SpriteRenderer>();
		fading.StartCoroutine(fading.Fade(levelName, fadeOutTime, fadeInTime, color));
	}

	IEnumerator Fade(string levelName, float fadeOutTime, float fadeInTime, Color color) {
		// The cover's alpha climbs from 0 to 1 over the fade-out and falls back over the fade-in.
		for (float t = 0; t < fadeOutTime; t += Time.deltaTime) {
			SetAlpha(color, t / fadeOutTime);
			yield return null;
		}
		SetAlpha(color, 1);
		Application.LoadLevel(levelName);
		yield return null;
		for (float t = 0; t < fadeInTime; t += Time.deltaTime) {
			SetAlpha(color, 1 - t / fadeInTime);
			yield return null;
		}
		fading = null;
		Destroy(gameObject);
	}

	void SetAlpha(Color color, float alpha) {
		color.a = alpha;
		cover.color = color;
	}
}
