/*
 * Gives two buttons, matched by GameObject name, press feedback: pressing shrinks the button to
 * 0.9 scale and releasing restores it to 1 before acting. Releasing BtnNextmap resets score,
 * speeds and descent flags and loads MapNew with a black fade. Releasing ShowRankScore passes a
 * query built from Setting.LeverRank and the device identifier to the Java method Xephang on the
 * current Android activity.
 */
using UnityEngine;

public class ClickPopUp : MonoBehaviour {

	// Use this for initialization
	string url;
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		switch (gameObject.name){
		case "BtnNextmap":
				gameObject.transform.localScale=new Vector2(0.9f,0.9f);
			break;
		case "ShowRankScore":
				gameObject.transform.localScale=new Vector2(0.9f,0.9f);
			break;
		}
	}
	void OnMouseUp()
	{
		AudioPlay.sound = AudioPlay.SoundClick ;
		switch (gameObject.name){
		case "BtnNextmap":
				gameObject.transform.localScale=new Vector2(1f,1f);
				Score.numberScore=0;
				Setting.speedCar=0f;
				Setting.speed=0f;
				Setting.MarginDown=true;
				Setting.CarDown=true;
				// Restores normal time, which KetThucGame in RootCar leaves at 0, so the next map
				// does not start frozen.
				Time.timeScale=1.0f;
				AutoFade.LoadLevel("MapNew",1,1,Color.black);

			break;
		case "ShowRankScore":
				gameObject.transform.localScale=new Vector2(1f,1f);
				 url = "http://ranking.example:8168/RankingOfflineEnglish/RankingServlet?type=2&idgame=" + Setting.LeverRank + "&username=Player&flag=3&madevice=" + SystemInfo.deviceUniqueIdentifier + "&os=0";
				AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
				AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
				jo.Call("Xephang", new object[]{url});
			break;
		
		}
	}
	
}
