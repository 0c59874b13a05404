/*
 * Stretches the background 1.2 times horizontally on start when the Android activity's GetWidth
 * returns 320. Any other width, including 480, 720 and 1280, leaves its scale unchanged.
 */
using UnityEngine;

public class Scalebg : MonoBehaviour {
	public GameObject bg;
	// Use this for initialization
	void Start () {
		AndroidJavaClass	up = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
		switch(currentActivity.Call<int> ("GetWidth").ToString())
		{
		case "320":
			bg.transform.localScale = new Vector3(1.2f,1,1);
			break;
		case "480":
			break;
		case "720":
			break;
		case "1280":
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
