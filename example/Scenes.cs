// The host's part: builds the objects of the game's scenes under the names the scripts match, with
// every public field wired. Art is a blank sprite named after its object.
using UnityEngine;

public static partial class Scenes
{
	public static void Start()
	{
		// Each builder must be registered before Load, which looks the scene's builder up by name.
		Engine.Register("MenuNew", MenuNew);
		Engine.Register("help", Help);
		Engine.Register("MapNew", MapNew);
		Engine.Register("PlayNew", PlayNew);
		Engine.Load("MenuNew");
	}

	static GameObject Make(string name, float x = 0, float y = 0, bool active = true, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition, so x and y are relative to it. An inactive
		// object also hides all its children.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector2(x, y);
		go.SetActive(active);
		return go;
	}

	static GameObject Picture(string name, float x = 0, float y = 0, bool active = true, GameObject parent = null)
	{
		GameObject go = Make(name, x, y, active, parent);
		// Each sprite is named after its object, so Look mentions a sprite only after one is
		// swapped in, as with iconmusic.
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		return go;
	}

	static GameObject Button(string name, float x, float y, bool active = true, GameObject parent = null)
	{
		GameObject go = Picture(name, x, y, active, parent);
		// The BoxCollider is what lets Engine.Press reach the object; a bare Picture cannot be
		// tapped.
		go.AddComponent<BoxCollider>();
		return go;
	}

	static AudioSource Speaker(string name) { return Make(name).AddComponent<AudioSource>(); }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	// An object with its own AudioSource for one-shots and the script T that plays them.
	static T Sounds<T>(string name) where T : MonoBehaviour, new()
	{
		GameObject go = Make(name);
		go.AddComponent<AudioSource>();
		return go.AddComponent<T>();
	}

	static void MenuNew()
	{
		GameObject bg = Picture("bg");
		bg.AddComponent<Scalebg>().bg = bg;
		GameObject icon = Picture("iconmusic", 1.8f, 3.5f);
		GameObject on = Picture("soundon", 0, 0, false), off = Picture("soundoff", 0, 0, false);
		// The icon borrows soundon's sprite, so Look reports it as "sprite soundon".
		icon.GetComponent<SpriteRenderer>().sprite = on.GetComponent<SpriteRenderer>().sprite;
		string[] names = { "Start", "Help", "Rate", "moregame", "share", "music" };
		for (int i = 0; i < names.Length; i++)
		{
			// The first three buttons form a column at x = 0 with y = 1, -0.2 and -1.4. The rest
			// form a row at y = 3.5 with x = -1.2, 0 and 1.2.
			MenuClick click = Button(names[i], i < 3 ? 0 : i * 1.2f - 4.8f, i < 3 ? 1 - i * 1.2f : 3.5f).AddComponent<MenuClick>();
			click.bg = bg;
			click.iconmusic = icon;
			click.imgSoundon = on;
			click.imgSoundoff = off;
		}
		AudioMenu menuAudio = Sounds<AudioMenu>("AudioMenu");
		menuAudio.Click = Clip("click");
		menuAudio.bg = Speaker("MenuMusic");
		Make("LoadADs").AddComponent<LoadADs>();
	}

	static void Help()
	{
		Picture("bg");
		GameObject[] pages = new GameObject[9];
		// Only Help1 starts active.
		for (int i = 0; i < 9; i++) pages[i] = Picture("Help" + (i + 1), 0, 0.5f, i == 0);
		GameObject title1 = Picture("Title1", 0, 4), title2 = Picture("Title2", 0, 4, false);
		foreach (string name in new[] { "Back", "Next" })
		{
			Help help = Button(name, name == "Back" ? -2 : 2, -4).AddComponent<Help>();
			help.Help1 = pages[0]; help.Help2 = pages[1]; help.Help3 = pages[2];
			help.Help4 = pages[3]; help.Help5 = pages[4]; help.Help6 = pages[5];
			help.Help7 = pages[6]; help.Help8 = pages[7]; help.Help9 = pages[8];
			help.Title1 = title1;
			help.Title2 = title2;
		}
		Audiohelp helpAudio = Sounds<Audiohelp>("Audiohelp");
		helpAudio.click = Clip("click");
		helpAudio.Soundbg = Speaker("HelpMusic");
	}

	static void MapNew()
	{
		Picture("bg");
		// The three kieu buttons land at x = -1.4, 0 and 1.4.
		for (int i = 1; i <= 3; i++) Button("kieu" + i, i * 1.4f - 2.8f, 3.5f).AddComponent<MapClick>();
		CreatMaps maps = Make("CreatMaps").AddComponent<CreatMaps>();
		for (int i = 1; i <= 10; i++)
		{
			// A five-column grid is built with integer division for the row. For example, i = 7
			// gives x = -0.9 and y = 0.
			float x = (i - 1) % 5 * 0.9f - 1.8f, y = 1.5f - (i - 1) / 5 * 1.5f;
			Button("Man" + i, x, y).AddComponent<MapClick>();
			// Each lock sits on its level's button, and every lock except lock1 starts active.
			maps.listShackler[i - 1] = Picture("lock" + i, x, y, i > 1);
		}
		ListAudio listAudio = Sounds<ListAudio>("ListAudio");
		listAudio.bg = Speaker("MapMusic");
		listAudio.click = Clip("click");
		listAudio.countPlay = Clip("count");
		listAudio.nen = Clip("nen");
	}
}
