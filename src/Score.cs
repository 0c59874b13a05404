/*
 * Counts score, runs the on-screen clock and detects the win. Each frame it shows numberScore,
 * moves the Xedi marker in proportion to score over MaxScore, and raises
 * CreatMargin.isCarAmbulance as the score passes evenly spaced thresholds. The first time MaxScore
 * is reached it stops clock and steering, unlocks a map and spawns End.
 */
using UnityEngine;
using System.Collections;

public class Score : MonoBehaviour {
	public GameObject BgColider;
	public GameObject rootCar, End, Xedi,FormWin,ClickRootLeft,ClickRootRight;
	public GUIText score,overscore,time,CompleteScore;
	GameObject dich;
	public static int numberScore = 0;
	public static bool starttimecount=false;
	int timeCountDown = 0, stepAmbulance=0,scoreCreatAmbulance = 0;
	float miliseconds = 100;
	public static int phut=0;
	public static int giay=0;
	public static bool stopgame=false;
	bool checknumscore=true;// kiêm tra điêm
	
	// Use this for initialization
	void Start () {
		
		if(Setting.numAmbulance!=0)
		{	
			// With MaxScore 100 and 3 ambulances the step is 25, so requests fire once score
			// exceeds 25, 50 and 75.
			stepAmbulance = Setting.MaxScore / (Setting.numAmbulance+1);
			scoreCreatAmbulance = Setting.MaxScore / (Setting.numAmbulance+1);
		}
		phut=0;
		giay = 0;
		starttimecount = false;
		numberScore = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (stopgame){
			stopgame=false;
			StartCoroutine (ShowFormWin());
		}
		
		if (starttimecount)
		{
			
			// The counter falls 100 per second, so each refill marks one second; seconds wrap at
			// 60 into phut, so 1 minute 5 seconds shows as 01:05.
			miliseconds -= Time.deltaTime *100f;
			if(miliseconds <= 0)
			{
				timeCountDown++;
				miliseconds = 100;
				if (timeCountDown==60){
					phut++;
					timeCountDown=0;					
				}
				giay =timeCountDown;
				
				if (phut<=9){
					if (giay<=9)
						{time.text =  "0"+phut +":0" +giay;}
					else
							{time.text =  "0"+phut +":" +giay;}
				}else{
					if (giay<=9)
						{time.text =  phut +":0" +giay;}
						else
						{time.text =  phut +":" +giay;}
				}
				}
			
			
		}
		
		if (numberScore > scoreCreatAmbulance) {
			
			CreatMargin.isCarAmbulance = true;
			scoreCreatAmbulance = stepAmbulance + scoreCreatAmbulance;
		}
		score.text = numberScore + "";
		overscore.text=numberScore + "/" +Setting.MaxScore;
		CompleteScore.text=numberScore + "/" +Setting.MaxScore;
		// The marker's y runs from -2.30 at zero score to 3.90 at MaxScore.
		Xedi.transform.localPosition=	new Vector2(-2.69f,(-2.30f+(numberScore*6.2f/Setting.MaxScore)));
		// checknumscore makes this run once; turning the player car into a kinematic trigger stops
		// its collision callbacks.
		if (checknumscore && numberScore>=Setting.MaxScore) {
			
			starttimecount=false;
			rootCar.GetComponent<Collider2D>().isTrigger=true;
			rootCar.GetComponent<Rigidbody2D>().isKinematic=true;
			checknumscore=false;
			Setting.speedCar=-0.08f;
			dich = (GameObject)Instantiate(End, new Vector2(0.03668833f, 6.86f), Quaternion.Euler(0f, 0f, 0f));
			Setting.isClickRoot=false;
			Pause.isClickPause=false;
			print ("Map"+Setting.leverG+2);
			PlayerPrefs.SetInt( "Map"+(Setting.leverG+2),1);
			StartCoroutine (StopGame());
			Setting.MarginDown=false;
			AudioPlay.sound = 13;
		}
	}
	IEnumerator ShowFormWin()
	{
		
		yield return new WaitForSeconds(1.5f);
		if (Setting.numStylePlay==3){
			BgColider.GetComponent<BoxCollider>().enabled=false;
			}
		ClickRootLeft.SetActive(false);
		ClickRootRight.SetActive(false);
		FormWin.SetActive(true);
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
		
	}
	IEnumerator StopGame()
	{
		
		yield return new WaitForSeconds(1.5f);
		AudioPlay.sound=AudioPlay.SoundWin;
	}
}
