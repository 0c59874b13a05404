// The host's part: builds the PlayNew scene, its prefabs, and the countdown animation's events.
using System.Collections;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Adds a Collider2D box of width by height centred on the object and returns the same object
	/// so calls can nest. When two enabled boxes overlap, a trigger box on either side yields
	/// OnTriggerEnter2D and otherwise OnCollisionEnter2D.
	/// </summary>
	static GameObject Solid(GameObject go, float width, float height, bool trigger = false)
	{
		Collider2D collider = go.AddComponent<Collider2D>();
		collider.size = new Vector2(width, height);
		collider.isTrigger = trigger;
		return go;
	}

	static GUIText Text(string name, float x, float y, GameObject parent = null)
	{
		// The label is an active object with a GUIText; Look prints its text while it is enabled
		// and every ancestor is active.
		return Make(name, x, y, true, parent).AddComponent<GUIText>();
	}

	// A car prefab: a body, and two side boxes that a side hit meets before the body.
	static GameObject Car(string name, string sides)
	{
		// The body box spans x from -0.2 to 0.2.
		GameObject car = Solid(Picture(name), 0.4f, 0.8f);
		// Each side box is 0.1 wide at x = ±0.25, so it spans 0.2 to 0.3 on its side. The sides
		// suffix keeps child names distinct, for example "bottomLeftLight_r".
		Solid(Make("bottomLeft" + sides, -0.25f, 0.1f, true, car), 0.1f, 0.5f);
		Solid(Make("bottomRight" + sides, 0.25f, 0.1f, true, car), 0.1f, 0.5f);
		return car;
	}

	static void PlayNew()
	{
		Picture("bg");
		CreatMargin level = Make("CreatMargin").AddComponent<CreatMargin>();
		level.listMargin = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Even indices give curves and odd ones straights, each numbered i / 2. For example, i
			// = 4 gives "Curve2" and i = 5 gives "Straight2".
			GameObject piece = Solid(Picture(i % 2 == 0 ? "Curve" + i / 2 : "Straight" + i / 2), 0.5f, 3.6f);
			piece.AddComponent<DestroyObj>();
			// Only curves get the extra 1.4 by 1.2 trigger child. It must exist before
			// Engine.Prefab below, which walks the children present at that call and takes them
			// out of the live scene too.
			if (i % 2 == 0) Solid(Make("BoxMarin", 0, 0, true, piece), 1.4f, 1.2f);
			// Engine.Prefab drops the piece and its children from the live object list. They are
			// no longer stepped, touched, tapped or listed, and stay only as a template.
			level.listMargin[i] = Engine.Prefab(piece);
		}
		for (int i = 0; i < 3; i++)
		{
			GameObject car = Car("Car" + i, "");
			car.AddComponent<DestroyCar>();
			car.AddComponent<ControlCar>();
			// The Boom child is built inactive.
			Picture("Boom", 0, 0, false, car);
			level.ListCarDefaul[i] = Engine.Prefab(car);
			GameObject light = Car("TurningLeft" + i, "Light"), lightRight = Car("TurningRight" + i, "Light_r");
			light.AddComponent<DestroyCarLight>();
			lightRight.AddComponent<DestroyrightLight>();
			// Left-turning cars fill ListCarleft 0 to 2 and right-turning ones 3 to 5. For
			// example, i = 1 puts TurningLeft1 at 1 and TurningRight1 at 4.
			level.ListCarleft[i] = Engine.Prefab(light);
			level.ListCarleft[i + 3] = Engine.Prefab(lightRight);
			GameObject truck = Solid(Picture("Truck" + i), 0.5f, 1.4f);
			truck.AddComponent<DestroyCar>();
			level.ListCarBig[i] = Engine.Prefab(truck);
		}
		// Map1 to Map10 land at ListMap 0 to 9.
		for (int i = 0; i < 10; i++) level.ListMap[i] = Engine.Prefab(Picture("Map" + (i + 1)));
		for (int i = 0; i < 4; i++) level.List2ben[i] = Engine.Prefab(Picture("Roadside" + (i + 1)));
		GameObject gas = Solid(Picture("Gas"), 0.4f, 0.4f, true);
		gas.AddComponent<DestroyGas>();
		level.Binhxang = Engine.Prefab(gas);
		GameObject plusLife = Picture("ThemMang");
		plusLife.AddComponent<DestroyThemmang>();
		GameObject ambulance = Solid(Picture("Ambulance"), 0.4f, 0.9f);
		// The plus-life effect is made a prefab before the ambulance is, so the ambulance template
		// carries a reference to an object outside the scene.
		ambulance.AddComponent<DestroyAmbilance>().ThemMangEff = Engine.Prefab(plusLife);
		level.CarAb = Engine.Prefab(ambulance);
		level.Life = Engine.Prefab(Picture("life"));
		GameObject pothole = Solid(Picture("Pothole"), 0.6f, 0.4f, true);
		pothole.AddComponent<DestroyPothole>();
		level.Pothole = Engine.Prefab(pothole);
		GameObject line = Picture("line");
		line.AddComponent<DestroyLine>();
		level.line = Engine.Prefab(line);
		level.Titleplay = Picture("Titleplay", 0, 4.5f);

		GameObject left = Button("ClickLeft", -2, -3.5f), right = Button("ClickRight", 2, -3.5f);
		level.LeftClick = left;
		level.RightClick = right;
		GameObject bgColider = Make("BgColider");
		// This collider starts disabled, so Engine.Press refuses BgColider until a script enables
		// it. Pause, RootCar, Score and EventAnimation are all handed this object.
		bgColider.AddComponent<BoxCollider>().enabled = false;
		// The player's car stays live at y = -1 with a solid box, so overlapping a non-trigger car
		// box yields OnCollisionEnter2D on both.
		GameObject root = Solid(Picture("RootCar", 0, -1), 0.4f, 0.8f);
		root.AddComponent<Rigidbody2D>();
		Picture("Boom", 0, 0, false, root);
		Picture("Ongkhoi", 0, -0.5f, true, root);
		bgColider.AddComponent<TouchDragCar>().Carroot = root;
		left.AddComponent<ClickCarRoot>().Carroot = root;
		right.AddComponent<ClickCarRoot>().Carroot = root;

		// The three forms start inactive, which hides their buttons and labels from Press and Look
		// through activeInHierarchy.
		GameObject gameover = Picture("FormGameover", 0, 0, false), pauseForm = Picture("FormPause", 0, 0, false), win = Picture("FormWin", 0, 0, false);
		level.curen = Text("curen", -1, 0.5f, gameover);
		level.curen.text = "Score";
		level.hight = Text("hight", -1, -0.5f, gameover);
		level.hight.text = "Best";
		level.txcurenscore = Text("txcurenscore", 1, 0.5f, gameover);
		level.txhightscore = Text("txhightscore", 1, -0.5f, gameover);
		level.txcomple = Text("txcomple", 0, 0.5f, win);
		level.txscore = Text("txscore", 2.34f, -3.85f);
		level.txtime = Text("txtime", 2.34f, -4.44f);
		Button("BtnNextmap", 1, -1, true, win).AddComponent<ClickPopUp>();
		Button("ShowRankScore", -1, -1, true, win).AddComponent<ClickPopUp>();
		// Replay, map and ranking buttons appear twice, once on the pause form and once on the
		// game-over form. A tap picks the first of them that is live and pressable.
		string[] names = { "BtnPause", "BtnResume", "BtnReplay", "BtnExit", "Btnmap", "BtnXepHang", "BtnReplay", "Btnmap", "BtnXepHang" };
		for (int i = 0; i < names.Length; i++)
		{
			// Index 0 has no parent, 1 to 5 go on the pause form and 6 to 8 on the game-over form.
			GameObject form = i == 0 ? null : i < 6 ? pauseForm : gameover;
			// Index 0 sits at (2.5, 4.5). The others get x = i % 3 - 1, with y = -2 for i = 4 and
			// 5 and -1 otherwise. For example, i = 3 gives (-1, -1) and i = 7 gives (0, -1),
			// relative to the form.
			Pause pause = Button(names[i], i == 0 ? 2.5f : i % 3 - 1, i == 0 ? 4.5f : i < 6 && i > 3 ? -2 : -1, true, form).AddComponent<Pause>();
			pause.ClickRootLeft = left;
			pause.ClickRootRight = right;
			pause.formPause = pauseForm;
			pause.BgColider = bgColider;
		}

		RootCar rootCar = root.AddComponent<RootCar>();
		rootCar.BgColider = bgColider;
		rootCar.lifeis = level.Life;
		rootCar.FormGameover = gameover;
		rootCar.ClickRootLeft = left;
		rootCar.ClickRootRight = right;
		rootCar.textover = level.txhightscore;
		// This Boom is a separate prefab, unlike the inactive Boom child on the car itself.
		rootCar.boom = Engine.Prefab(Picture("Boom"));

		Score score = Make("Score").AddComponent<Score>();
		score.BgColider = bgColider;
		score.rootCar = root;
		GameObject end = Picture("End");
		end.AddComponent<Dich>();
		score.End = Engine.Prefab(end);
		score.Xedi = Picture("Xedi", -2.69f, -2.3f);
		score.FormWin = win;
		score.ClickRootLeft = left;
		score.ClickRootRight = right;
		score.score = level.txscore;
		score.time = level.txtime;
		score.overscore = level.txcurenscore;
		score.CompleteScore = level.txcomple;

		DongHoXang fuel = Picture("KimXang", -2.5f, -4).AddComponent<DongHoXang>();
		fuel.Binhxang = level.Binhxang;
		fuel.ClickRootLeft = left;
		fuel.ClickRootRight = right;
		fuel.FormGameover = gameover;
		fuel.bgxang = Picture("bgxang", -2.5f, -4);
		Picture("KimTangToc", 2.5f, -4).AddComponent<DongHoTangToc>();

		GameObject countdown = Make("Countdown");
		GameObject number = Button("Number", 0, 1, true, countdown);
		number.AddComponent<StartGame>();
		EventAnimation animation = countdown.AddComponent<EventAnimation>();
		animation.Number = number;
		animation.BgColider = bgColider;
		// This sits on the same object as EventAnimation, so its SendMessage calls reach
		// EventAnimation's handlers.
		countdown.AddComponent<CountdownAnimation>();

		AudioPlay audio = Sounds<AudioPlay>("AudioPlay");
		audio.Soundspeed = Speaker("EngineSound");
		audio.tawngtoc = Speaker("SpeedUpSound");
		audio.giamtoc = Speaker("SlowDownSound");
		audio.click = Clip("click");
		audio.countPlay = Clip("count");
		audio.soundGas = Clip("gas");
		audio.soundCar = Clip("car");
		audio.win = Clip("win");
		audio.gameover = Clip("gameover");
		audio.BigCar = Clip("crash");
		audio.Resangben = Clip("scrape");
		audio.ambulance = Clip("ambulance");
	}
}

// The countdown animation's stand-in: sends its events at their times, a count a second, then Remove.
public class CountdownAnimation : MonoBehaviour
{
	/// <summary>
	/// Because Start returns an IEnumerator it runs as a coroutine. Counts come at 0, 1 and 2
	/// seconds, and Remove comes at 3 seconds.
	/// </summary>
	IEnumerator Start()
	{
		for (int count = 0; count < 3; count++)
		{
			gameObject.SendMessage("PlayAudioCount");
			yield return new WaitForSeconds(1);
		}
		gameObject.SendMessage("Remove");
	}
}
