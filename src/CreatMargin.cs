/*
 * Builds a level's road and keeps feeding it traffic. Start places the map, a random roadside
 * scenery and margin style, resets shared static state, reads the level's counts from
 * Setting.listMap, and seeds the road with cars, lane lines and margins. Update then spawns one
 * item for each request flag that other scripts raise in Setting (margins, lane lines, vehicles),
 * plus potholes as the score climbs. Vehicles form a chain: each new one is placed 3 units above
 * the last spawned object, held in CarCache. The chain alternates between a group of ordinary cars
 * and a single slot for a car from ListCarleft, a truck or an ambulance.
 */
using UnityEngine;
using System.Collections;
public class CreatMargin : MonoBehaviour 
{
	public GameObject[] listMargin = new GameObject[4];
	public GameObject[] ListCarDefaul= new GameObject[3];
	public GameObject[] ListCarleft= new GameObject[6];
	public GameObject[] ListCarBig= new GameObject[3];
	public GameObject[] ListMap = new GameObject[10];
	public GameObject[] List2ben=new GameObject[4];
	public GameObject Titleplay;
	public GUIText txscore;
	public GUIText txtime;   
	public GUIText txcurenscore;
	public GUIText txhightscore;
	public GUIText txcomple;
	public GUIText curen;
	public GUIText hight;

	private float []  Toadox = new float[]{-0.5813945F, 0.4014496F, 1.4559F};
	private float[] Toadoy = new float[] {8.772143F, 7.612482F, 6.48936F, 10.88166F, 9.102956F};

	private int counter = 0;
	private float randomMargin = 0;
	private int ca = 0;
	private float khoangcach = 1.039299F;	
	private int randommap ;
	private int CarRight = 0;
	private int maxdefaul;
	private int countleft= 0;
	private int countdefaul = 0;		
	
	private int countcarbig= 0;

	private int maxMargin;
	private int countMagin = 0;		
	private int countMarinVuve = 0;
	/// <summary>
	/// Even indices into listMargin. The chosen entry itself goes on one side only during the
	/// numMarginCurve events, and the entry after it (randommap+1) is used everywhere else.
	/// </summary>
	private int[] dsmarin = new int[]{0,2,4,6};
	private int countCarAmbulance = 0;

	public GameObject Binhxang;
	public GameObject CarHeight;
	public GameObject CarHeightright;
	public GameObject CarHeightleft;
	public GameObject CarHeightstop;
	public GameObject CarAb;
	public GameObject Life;
	public GameObject Pothole;
	private GameObject CarCache;
	private GameObject potholeCache;
	private int[] noiseValues;
	private GameObject Marinleft;
	private GameObject MarinRight;
	private GameObject car;
	private GameObject lineobj;
	private GameObject ObjLife;
	private GameObject objGas;
	public GameObject line;
	/// <summary>
	/// Static phase flags of the car spawner: isCreatdefaul while a group of ordinary cars is being
	/// laid down, isCreatleft for the single special slot after it. iscreatGas and isCarAmbulance
	/// are requests that turn the next slot into a gas can or an ambulance; they are consumed here,
	/// and nothing in this class sets them to true.
	/// </summary>
	public static bool isCreatdefaul = true;
	public static bool isCreatleft = false;
	public static bool iscreatGas =false;	
	public static bool isCarAmbulance =false;
	private float creatPothole;

	public GameObject LeftClick;
	public GameObject RightClick;
	void Start () 
	{
		// Static fields outlive this component, so this line and the resets below restore lives,
		// speed, countdown and the life list before anything spawns.
		isCarAmbulance = false;
		GameObject mapcreated;
		// Setting.leverG indexes both ListMap here and Setting.listMap below, so it must be a
		// valid level index for both.
		mapcreated = (GameObject)Instantiate(ListMap[Setting.leverG],(new Vector2(-2.166248F,6.177513F)), Quaternion.Euler(0,0,0));
		mapcreated.transform.localScale = new Vector3(1,1,1);
		// Integer Random.Range excludes its upper bound, so this picks one of the four dsmarin
		// values; the switch covers each of them and puts List2ben[randommap/2] on both road
		// edges.
		randommap = dsmarin [Random.Range (0, 4)];
		GameObject leftSide, rightSide;
		switch (randommap) {
		case 0:
			leftSide = (GameObject)Instantiate(List2ben[0],(new Vector2(-2.529059F,0.8908081F)), Quaternion.Euler(0,0,0));
 			leftSide.transform.localScale = new Vector3(2.01F,1.37F,1);
			rightSide = (GameObject)Instantiate(List2ben[0],(new Vector2(2.501787F,0.8908081F)), Quaternion.Euler(0,0,0));
			rightSide.transform.localScale = new Vector3(2.01F,1.37F,1);
			break;
		case 2:
			leftSide = (GameObject)Instantiate(List2ben[1],(new Vector2(-1.37334F,-1.158207F)), Quaternion.Euler(0,0,0));
			leftSide.transform.localScale = new Vector3(1,1,1);
			rightSide = (GameObject)Instantiate(List2ben[1],(new Vector2(1.275877F,2.906F)), Quaternion.Euler(0,0,180));
			rightSide.transform.localScale = new Vector3(1.19F,1,1);
			break;
		case  4:
			leftSide = (GameObject)Instantiate(List2ben[2],(new Vector2(-2.445487F,0.6965446F)), Quaternion.Euler(0,0,0));
			leftSide.transform.localScale = new Vector3(0.97F,1.42F,1);
			rightSide = (GameObject)Instantiate(List2ben[2],(new Vector2(2.42088F,1.042687F)), Quaternion.Euler(0,0,180));
			rightSide.transform.localScale = new Vector3(0.97F,1.42F,1);
			break;
		case 6:
			leftSide = (GameObject)Instantiate(List2ben[3],(new Vector2(-1.803739F,-1.204331F)), Quaternion.Euler(0,0,0));
			leftSide.transform.localScale = new Vector3(1.23F,1,1);
			rightSide = (GameObject)Instantiate(List2ben[3],(new Vector2(1.840282F,3.398654F)), Quaternion.Euler(0,0,180));
			rightSide.transform.localScale = new Vector3(1.23F,1,1);
			break;
		}
		// Mode 1 shows the on-screen left and right buttons; any other value hides them.
		if (Setting.numStylePlay == 1) {
			LeftClick.SetActive (true);
			RightClick.SetActive (true);
		} else {
			LeftClick.SetActive (false);
			RightClick.SetActive (false);
		}
		Setting.isClickRoot = false;
		RootCar.countlife = 3;
		Setting.speedRootCar = 0.008F;
		DongHoXang.timeCountDown = 30;
		Setting.listLife = new ArrayList ();
		// Three life icons at x 0, -0.5 and -1, named life0 to life2, one for each of the 3 lives
		// set above.
		for (int i = 0; i < 3; i++) {
			ObjLife = (GameObject)Instantiate(Life,(new Vector2(-0.5F * i,6.17F)), Quaternion.Euler(0,0,0));
			ObjLife.name = "life"+i;
		}
		countleft 	 = 0;
		countdefaul  = 0;
		countMarinVuve = 0;
		countMagin 	 =0;
		// 15 to 19 plain margin pairs come between two events where one side gets the even
		// listMargin entry.
		maxMargin = Random.Range (15,20);
		string strCarMac;		
		string strCarleft;
		string strMaxScore;		
		string strBig;		
		string strMargin;
		string strPothole;
		string strAmbun;
		// Appending an empty string turns a missing key into empty text, and int.TryParse then
		// stores 0 in the Setting field, so an absent entry means none of that item.
		strCarMac =  (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.OTOCONTHUONG])+"";		//Lấy giá trị qua file bản đồ
		int.TryParse (strCarMac, out Setting.numCardefaul);		
		strCarleft = (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.OTOCONRETRAI])+"";
		int.TryParse (strCarleft, out Setting.numCarLeft);
		strMaxScore = (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.MOCDIEM])+"";	
		int.TryParse (strMaxScore, out Setting.MaxScore);	
		strBig = (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.XETAITHUONG])+"";	
		int.TryParse (strBig, out Setting.numCarbig);	
		strMargin = (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.LECONG])+"";	
		int.TryParse (strMargin, out Setting.numMarginCurve);	
		strPothole = (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.OGA])+"";	
		int.TryParse (strPothole, out Setting.numPothole);
		// Both operands are ints, so the step is truncated before it is stored as a float:
		// MaxScore 300 with 2 potholes gives 100, MaxScore 250 with 2 gives 83.
		creatPothole = Setting.MaxScore/(Setting.numPothole+1);//Tính phần tử
		strAmbun  = (((Hashtable)Setting.listMap [Setting.leverG]) [Constan.XECUUTHUONG])+"";
		int.TryParse (strAmbun, out Setting.numAmbulance);	
		maxdefaul = Random.Range(4,7);
		// Example: MaxScore 500 with 3 turning cars and 2 trucks gives (500 - 75)/10/5 = 8
		// ordinary cars per group. With neither, one group holds MaxScore/10 ordinary cars.
		maxdefaul = (Setting.MaxScore - 15*(Setting.numCarLeft+Setting.numCarbig))/10/Mathf.Max(1, Setting.numCarLeft+Setting.numCarbig);
		// Five starting cars sit at y 9, 12, 15, 18 and 21 as ca runs from 1 to 5. x is -1 or 0
		// plus a value in 0..1, so it spans -1 to 1. They are not counted in countdefaul, so the
		// first group in Update is still maxdefaul long, and CarCache ends on the highest one.
		for (int j =0;j <5 ;j++) 
		{
			ca ++;
			car = (GameObject)Instantiate(ListCarDefaul[Random.Range(0,3)],(new Vector2(Random.Range(-1, 1) + Random.value,ca*3+6)), Quaternion.Euler(0,0,0));
			car.name = "Car";
			CarCache = car;
		}
		// Twelve lane lines, one unit apart, from y 6 down to -5, turned 90 degrees.
		for (int h = 0; h < 12; h++) 
		{
			lineobj = (GameObject)Instantiate(line,(new Vector2(0.1F,6F-h)), Quaternion.Euler(0,0,90));
		}
		// Six plain margin pairs from y 10 down to -8 in steps of 3.6, at the same x positions
		// Update uses at y 10.
		for (int f = 0;f < 6 ;f++) 
		{
			Marinleft = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(-1.391683F,10-f*3.6f)), Quaternion.Euler(0,0,0));
			Marinleft.name = "Left";
			MarinRight = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(1.391683F,10-f*3.6f)), Quaternion.Euler(0,0,180));
			// The right copy is the same prefab turned 180 degrees, and its checkcreat is cleared
			// here and in every pair spawned in Update.
			MarinRight.GetComponent<DestroyObj>().checkcreat = false;
			MarinRight.name = "Right";
		}
		//Lấy độ rộng màn hình
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity"); 
		// GetWidth is called through JNI on the current Unity Android activity. Its result, as
		// text, picks a HUD layout: only 320 and 480 change font sizes and positions, and 320 also
		// scales Titleplay and sets Setting.PostMouseDrag.
		int width = activity.Call<int> ("GetWidth");
		switch (width.ToString ()) 
		{
		case "320":
			txscore.fontSize = 11;
			txscore.transform.localPosition = new Vector2(2.38F,-3.848F);
			txtime.transform.localPosition = new Vector2(2.38F,-4.435F);
			txtime.fontSize = 11;
			txcurenscore.fontSize =15;
			txhightscore.fontSize= 15;
			txcomple.fontSize = 11;
			curen.fontSize = 15;
			hight.fontSize= 15;
			Titleplay.transform.localScale = new Vector3(1.471855f,1.271855f,1);
			Setting.PostMouseDrag = 210;
			break;
		case "480":
			txscore.fontSize = 21;
			txscore.transform.localPosition = new Vector2(2.34F,-3.848F);
			txtime.transform.localPosition = new Vector2(2.34F,-4.435F);
			txtime.fontSize = 21;
			txcurenscore.fontSize =25;
			txhightscore.fontSize= 25;
			txcomple.fontSize = 21;
			curen.fontSize = 25;
			hight.fontSize= 25;
			break;
		case "720":
			
			break;
		case "1280":
			
			break;
		default:
			break;
		}
	}
	void Update () 
	{	
		// Once passed, the threshold moves on by the same step, so potholes come evenly, at 100
		// and 200 in the example above; a step of 0 (MaxScore 0) sends none.
		if (creatPothole > 0 && Score.numberScore > creatPothole) 
		{
			// The pothole enters at y 8 with the same x spread as the cars and does not join the
			// CarCache chain.
			creatPothole += Setting.MaxScore/(Setting.numPothole+1);
			potholeCache = (GameObject)Instantiate(Pothole,(new Vector2(Random.Range(-1, 1) + Random.value,8)), Quaternion.Euler(0,0,0));
			potholeCache.name = "Pothole";
		}
		if (Setting.isCreatMargin) 
		{
			// Each request flag is cleared before spawning, so one raise gives exactly one margin
			// pair.
			Setting.isCreatMargin = false;
			randomMargin=Random.Range(0,10);
			//Tạo đường thẳng
			if (countMagin < maxMargin) 
			{
				// Example: with maxMargin 17 and events still left, requests 1 to 17 give plain
				// pairs; request 18 takes the branch below and resets countMagin, so request 19
				// starts a new run.
				countMagin++;
				Marinleft = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(-1.391683F,10)), Quaternion.Euler(0,0,0));
				Marinleft.name = "Left";
				MarinRight = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(1.391683F,10)), Quaternion.Euler(0,0,180));
				MarinRight.GetComponent<DestroyObj>().checkcreat = false;
				MarinRight.name = "Right";
			} else if (countMarinVuve < Setting.numMarginCurve) 
			{
				countMarinVuve ++;
				countMagin = 0;				
				// Random.Range(1, 3) gives 1 or 2: 1 puts the even piece on the left, 2 puts it on
				// the right, and the other side keeps the plain one.
				int side = Random.Range(1, 3);
				switch (side) {
				case 1:
					Marinleft = (GameObject)Instantiate(listMargin[randommap],(new Vector2(-1.391683F,10)), Quaternion.Euler(0,0,0));
					Marinleft.name = "Left";
					MarinRight = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(1.391683F,10)), Quaternion.Euler(0,0,180));
					MarinRight.GetComponent<DestroyObj>().checkcreat = false;
					MarinRight.name = "Right";
					break;
				case 2:
					Marinleft = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(-1.391683F,10)), Quaternion.Euler(0,0,0));
					Marinleft.name = "Left";
					MarinRight = (GameObject)Instantiate(listMargin[randommap],(new Vector2(1.391683F,10)), Quaternion.Euler(0,0,180));
					MarinRight.GetComponent<DestroyObj>().checkcreat = false;
					MarinRight.name = "Right";
					break;
				}
			} else 
			{
				// After numMarginCurve events, countMagin stays at maxMargin, so every later
				// request lands here as a plain pair.
				Marinleft = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(-1.391683F,10)), Quaternion.Euler(0,0,0));
				Marinleft.name = "Left";
				MarinRight = (GameObject)Instantiate(listMargin[randommap+1],(new Vector2(1.391683F,10)), Quaternion.Euler(0,0,180));
				MarinRight.GetComponent<DestroyObj>().checkcreat = false;
				MarinRight.name = "Right";
			}
		}
		if (Setting.isCreatLine) 
		{
			Setting.isCreatLine = false;
			// New lane lines enter at y 7, one unit above the top line laid in Start.
			lineobj = (GameObject)Instantiate(line,(new Vector2(0.1F,7F)), Quaternion.Euler(0,0,90));
		}
		if (Setting.isCreatCar) 
		{
			// Each request serves one slot. When the ordinary group is full, the flags switch and
			// the isCreatleft block below runs in the same call, so that request still places
			// something.
			Setting.isCreatCar =false;
			if(isCreatdefaul) 
			{
				if (countdefaul < maxdefaul) 
				{
					// A pending gas request takes the slot and becomes the new CarCache, but
					// countdefaul does not grow, so the group still gets its full count of cars.
					if (iscreatGas) 
					{
						iscreatGas = false;
						objGas = (GameObject)Instantiate(Binhxang,(new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3)), Quaternion.Euler(0,0,0));
						objGas.name = "Gas";
						CarCache = objGas;
					} else 
					{
						countdefaul ++;
						int i = Random.Range(0,3);
						ca++;
						car = (GameObject)Instantiate(ListCarDefaul[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
						ca--;
						car.name = "Car";
						CarCache = car;
					}

				} else 
				{
					isCreatdefaul = false;
					isCreatleft = true;
				}
				
			}
			// Kind 1 takes from ListCarleft, 2 from ListCarBig and 3 is the ambulance, each only
			// while its level count allows; otherwise an ordinary car fills the slot. Every branch
			// sets isCreatdefaul and resets countdefaul, which starts the next group.
			if (isCreatleft) 
			{
				isCreatleft = false;
				int kind = Random.Range(1, 4);
				print("chi so"+kind);
				switch (kind) 
				{
				case 1:
					if (countleft < Setting.numCarLeft) 
					{	
						isCreatdefaul = true;
						countdefaul = 0;
						if (iscreatGas) 
						{
							iscreatGas = false;
							objGas = (GameObject)Instantiate(Binhxang,(new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3)), Quaternion.Euler(0,0,0));
							objGas.name = "Gas";
							CarCache = objGas;
						} else 
						{
							countleft ++;
							int i = Random.Range(0,6);
							ca++;
							car = (GameObject)Instantiate(ListCarleft[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							ca--;
							car.name = "Car";
							CarCache = car;
						}
					} else {
						isCreatdefaul = true;
						countdefaul = 0;
						if (iscreatGas) 
						{
							iscreatGas = false;
							objGas = (GameObject)Instantiate(Binhxang,(new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3)), Quaternion.Euler(0,0,0));
							objGas.name = "Gas";
							CarCache = objGas;
						} else 
						{
							// A fallback ordinary car counts toward the group just reset, so with
							// maxdefaul 8 only 7 more ordinary cars follow it.
							countdefaul ++;
							int i = Random.Range(0,3);
							ca++;
							car = (GameObject)Instantiate(ListCarDefaul[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							ca--;
							car.name = "Car";
							CarCache = car;
						}
					}
					break;
				case 2:
					if (countcarbig < Setting.numCarbig) 
					{
						isCreatdefaul = true;
						countdefaul = 0;
						if (iscreatGas) 
						{
							iscreatGas = false;
							objGas = (GameObject)Instantiate(Binhxang,(new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3)), Quaternion.Euler(0,0,0));
							objGas.name = "Gas";
							CarCache = objGas;
						} else {
							countcarbig ++;
							int i = Random.Range(0,3);
							ca++;
							car = (GameObject)Instantiate(ListCarBig[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							ca--;
							car.name = "BigCar";
							CarCache = car;
						}
					} else {
						isCreatdefaul = true;
						countdefaul = 0;
						if (iscreatGas) 
						{
							iscreatGas = false;
							objGas = (GameObject)Instantiate(Binhxang,(new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3)), Quaternion.Euler(0,0,0));
							objGas.name = "Gas";
							CarCache = objGas;
						} else {
							countdefaul ++;
							int i = Random.Range(0,3);
							ca++;
							car = (GameObject)Instantiate(ListCarDefaul[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							ca--;
							car.name = "Car";
							CarCache = car;
						}
					}
					break;
				case 3:
					if (countCarAmbulance < Setting.numAmbulance) 
					{
						isCreatdefaul = true;
						countdefaul = 0;
						// An ambulance comes only when the player has fewer than 3 lives and
						// isCarAmbulance is raised. This branch does not check iscreatGas, and
						// countCarAmbulance grows only when an ambulance is actually placed.
						if (RootCar.countlife < 3 & isCarAmbulance)
						{	int i = Random.Range(0,3);
							countCarAmbulance ++;
							isCarAmbulance = false;
							car = (GameObject)Instantiate(CarAb,new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							car.name = "CarAmbulance";
							CarCache = car;
						} else 
						{
							countdefaul ++;
							int i = Random.Range(0,3);
							ca++;
							car = (GameObject)Instantiate(ListCarDefaul[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							ca--;
							car.name = "Car";
							CarCache = car;
						}
						
					} else {
						isCreatdefaul = true;
						countdefaul = 0;
						if (iscreatGas) 
						{
							iscreatGas = false;
							objGas = (GameObject)Instantiate(Binhxang,(new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3)), Quaternion.Euler(0,0,0));
							objGas.name = "Gas";
							CarCache = objGas;
						} else {
							countdefaul ++;
							int i = Random.Range(0,3);
							ca++;
							car = (GameObject)Instantiate(ListCarDefaul[i],new Vector2(Random.Range(-1, 1) + Random.value,CarCache.transform.position.y + 3), Quaternion.Euler(0,0,0));
							ca--;
							car.name = "Car";
							CarCache = car;
						}
					}
					break;
				}
			}
		}
	}
}
