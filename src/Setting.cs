using UnityEngine;
using System.Collections;

/// <summary>
/// Shared static state. Statics survive scene loads, so values must be reset by hand before a new
/// map.
/// </summary>
public class Setting : MonoBehaviour {
	public static bool isMusic = true ;
	public static bool isClickRoot=false;
	public static bool startRun= false;
	public static bool CarDown=true,MarginDown=true,LineDown=true;
	// bien dum thofi gian
	public static float speed=0;
	public static float speedCar=0.02f;
	public static float speedUp=0.0f;
	public static bool isCreatMargin=false,isCreatLine=false,isCreatCar=false;
	//bien quy dinh scoll mouse
		public static float speedRootCar=0.008f;
		public static float speedRootCarUp=0.00001f;
		public static System.Collections.ArrayList listLife = new System.Collections.ArrayList();
		
		//Bien quy dinh map
		public static int leverG=0;
		/// <summary>
		/// Per-map values. Score divides by MaxScore and by numAmbulance + 1.
		/// </summary>
		public static int numMarginCurve = 0,numAmbulance = 0, numPothole = 0,MaxScore=0;
		public static int numCardefaul,numCarLeft,numCarbig;
		public static int numStylePlay=1;
		public static System.Collections.ArrayList listMap= new System.Collections.ArrayList();
	//Bien luu tru thoi gian
	public static int SumTime=0;
		
	public static string maGameMH="";
	public static string userNameMHa="";
	public static string maDeviceMH="";
	public static string markMH="";
	public static string userNameMH="";
	public static int connect=0;
	public static string url = "";
	public static string LeverRank="";
	public static float PostMouseDrag=300.0f;
	/// <summary>
	/// Static, so the banner is requested once per app run.
	/// </summary>
	public static bool ischeckAds=true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
