/*
 * One second after start, if Setting.ischeckAds is still true, calls ShowAds on the current
 * Android activity and clears the static flag so later instances skip it.
 */
using UnityEngine;
using System.Collections;

public class LoadADs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		StartCoroutine (loadquangcao());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	IEnumerator loadquangcao()
	{
		yield return new WaitForSeconds(1f);
		if (Setting.ischeckAds){
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call("ShowAds", new object[0]);
			Setting.ischeckAds=false;
		}
	
	}
}
