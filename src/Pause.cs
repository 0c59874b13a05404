/*
 * Handles the pause button, the Escape key and the pause-menu buttons, switching between paused
 * and running by toggling the control objects, Setting.startRun and Time.timeScale. Exit, replay
 * and map reset the shared score and speed statics before the fade loads a scene. The ranking
 * button converts the elapsed time to milliseconds and starts LuuDiem, which chains requests
 * through WaitForRequest with Setting.connect as its step counter.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
public class Pause : MonoBehaviour {
	public GameObject ClickRootLeft;
	public GameObject ClickRootRight;
	public GameObject formPause;
	public GameObject BgColider;
	bool paused;
	public static bool isClickPause = false;
	// Use this for initialization
	void Start () {
		// Starts false on each scene load, so pausing is blocked until the countdown's Remove sets
		// it.
		isClickPause=false;
	}
	
	// Update is called once per frame
	void Update () {
		// Escape does the same as BtnPause, but only after the countdown has enabled pausing.
		if (Input.GetKeyDown (KeyCode.Escape)&& isClickPause==true ) {
			formPause.SetActive(true);
			ClickRootLeft.SetActive(false);
			ClickRootRight.SetActive(false);
			Setting.startRun = false;
			AudioPlay.sound=13;
			// A zero time scale makes deltaTime zero, so counters based on it, such as the fuel
			// gauge, stop.
			Time.timeScale=0;
			if(Setting.numStylePlay==3)
			{
				BgColider.GetComponent<BoxCollider>().enabled =false;
			}
		} 
	}
	void OnMouseDown()
	{
		if(isClickPause==true)
		{this.gameObject.transform.localScale = new Vector2(1.1f,1.1f);}
	}
	void OnMouseUp()
	{

			// The scale is restored on every release, even when the press was ignored.
			this.gameObject.transform.localScale = new Vector2(1f,1f);
		switch (this.gameObject.name) {
			case "BtnPause":
			if(isClickPause==true)
			{formPause.SetActive(true);
				ClickRootLeft.SetActive(false);
				ClickRootRight.SetActive(false);
				Setting.startRun = false;
				AudioPlay.sound=13;
				Time.timeScale=0;
				if(Setting.numStylePlay==3)
				{
					BgColider.GetComponent<BoxCollider>().enabled =false;
				}}
				break;
			case "BtnExit":
				formPause.SetActive(false);
				AutoFade.LoadLevel ("MapNew",1f,1f,Color.black);
				Score.numberScore=0;
				Setting.speedCar =0;
				Setting.speed=0;
				Setting.MarginDown =true;
				Setting.CarDown =true;
				Time.timeScale =1;
				break;
			case "BtnResume":
				// Only style 1 uses the on-screen left and right buttons; style 3 restores the
				// background collider instead.
				switch (Setting.numStylePlay) {
				case 1: 
					ClickRootLeft.SetActive(true);
					ClickRootRight.SetActive(true);
					break;
				case 2:
					break;
				case 3:
					BgColider.GetComponent<BoxCollider>().enabled =true;
					break;
				default:
					break;
				}
				
				formPause.SetActive(false);
				isClickPause = true;
				Setting.startRun = true;
				AudioPlay.sound=14;
				Time.timeScale =1;
				break;
			case "BtnReplay":
				AutoFade.LoadLevel ("PlayNew",1f,1f,Color.black);
				Score.numberScore = 0;
				Setting.speedCar =0;
				Setting.speed=0;
				Setting.MarginDown =true;
				Setting.CarDown =true;
				Time.timeScale =1;
				break;
		case "Btnmap":
			AutoFade.LoadLevel ("MapNew",1f,1f,Color.black);
			Score.numberScore=0;
			Setting.speedCar =0;
			Setting.speed=0;
			Setting.MarginDown =true;
			Setting.CarDown =true;
			Time.timeScale =1;
			break;
		case "BtnXepHang":
			// For example, 2 minutes 5 seconds gives (120 + 5) * 1000 = 125000.
			int sumTime = (Score.phut*60+Score.giay)*1000 ;
			Setting.SumTime = sumTime;
			LuuDiem();
			break;
			default:
				break;
			}
	}


public void LuuDiem()
{
		// connect starts at 1, so the first response is stored as the game code.
		Setting.connect=1;
		Setting.url = "http://crypt.example:8086/ServicesCrypt/resources/generic/encryption?string="+Setting.LeverRank;
		WWW www = new WWW(Setting.url);
		StartCoroutine(WaitForRequest(www));
	}
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			// Each response is stored, connect advances, and the next request starts a new
			// coroutine, so steps 1 to 4 run strictly in order.
			switch(Setting.connect)
			{
			case 1: Setting.maGameMH=www.data;
				Setting.connect=2;
				Setting.url = "http://crypt.example:8086/ServicesCrypt/resources/generic/encryption?string="+SystemInfo.deviceUniqueIdentifier;
				WWW www1 = new WWW(Setting.url);
				StartCoroutine(WaitForRequest(www1));
				break;
			
			case 2: 
				Setting.connect=3;
				Setting.maDeviceMH=www.data;
				Setting.url = "http://crypt.example:8086/ServicesCrypt/resources/generic/encryption?string=Player";
				WWW www2 = new WWW(Setting.url);
				StartCoroutine(WaitForRequest(www2));
				
				break;
			case 3: 
				Setting.connect=4;
				Setting.userNameMH=www.data;
				Setting.url = "http://crypt.example:8086/ServicesCrypt/resources/generic/encryption?string="+Setting.SumTime;
				WWW www3 = new WWW(Setting.url);
				StartCoroutine(WaitForRequest(www3));
				break;
			case 4: 
				Setting.connect=5;
				Setting.markMH=www.data;
				// The four encoded values from the earlier steps are combined into the ranking
				// submission.
				Setting.url = "http://ranking.example:8168/RankingOfflineEnglish/RankingServlet?type=1&idgame="+Setting.maGameMH+"&madevice="+Setting.maDeviceMH+"&username="+Setting.userNameMH+"&mark="+Setting.markMH+"&country=3f7174ef8e4b20af&operator=1bf52e818d3164bd5bc504f41df294db";
				WWW www4 = new WWW(Setting.url);
				StartCoroutine(WaitForRequest(www4));
				break;
			case 5:
				// After the submission succeeds, the ranking page address is passed to the Android
				// activity's Xephang method.
				string url = "http://ranking.example:8168/RankingOfflineEnglish/RankingServlet?type=2&idgame="+Setting.LeverRank+"&username=Player&flag=3&madevice="+SystemInfo.deviceUniqueIdentifier+"&os=0";
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("Xephang",url);
				break;
			default:
				break;
			}
			
		}
		else
		{
			// Any failed request ends the chain here and leaves connect at its current step.
			Debug.Log("WWW Error: "+ www.error);
		}    
	}
}
