/*
 * Drives menu buttons and sets up ads. On start it configures the ad controller's unit IDs,
 * targeting and event listeners, creates a bottom-centred banner, and widens the background on
 * screens 320 wide. One script serves every button and tells them apart by GameObject name: press
 * sets the sound cue and a pressed scale, and release restores the resting scale. Some actions run
 * on press and others on release. Interstitial readiness is kept in a flag that the loaded event
 * sets and the opened event clears.
 */
using UnityEngine;

public class MenuClick : MonoBehaviour {

	private const string		MY_BANNERS_AD_UNIT_ID		= "YOUR_BANNER_AD_UNIT_ID";
	private const string		MY_INTERSTISIALS_AD_UNIT_ID	= "YOUR_INTERSTITIAL_AD_UNIT_ID";
	public GameObject imgSoundoff;
	public GameObject bg;
	public GameObject imgSoundon;
	public GameObject iconmusic;
	GoogleMobileAdBanner banner1;
	GoogleMobileAdBanner banner2;

	/// <summary>
	/// True between an interstitial-loaded event and the next interstitial-opened event.
	/// </summary>
	bool IsInterstisialsAdReady;
	
	// Use this for initialization
	void Start () {

		// The controller gets the banner unit ID first, then targeting and listeners; the banner
		// is created only after all of these.
		AndroidAdMobController.instance.Init(MY_BANNERS_AD_UNIT_ID);
		AndroidAdMobController.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);
		AndroidAdMobController.instance.SetGender(GoogleGenger.Male);
		AndroidAdMobController.instance.AddKeyword("game");
		AndroidAdMobController.instance.SetBirthday(1989, AndroidMonth.MARCH, 18);
		AndroidAdMobController.instance.TagForChildDirectedTreatment(false);
		
		// Handlers are registered by event name. The purchase-request handler receives the event
		// object, and the other two take no arguments.
		AndroidAdMobController.instance.addEventListener( "on_interstitial_ad_loaded" , OnInterstisialsLoaded);
		AndroidAdMobController.instance.addEventListener( "on_interstitial_ad_opened" , OnInterstisialsOpen);
		AndroidAdMobController.instance.addEventListener( "on_ad_purchase_request" , OnInAppRequest);

		banner1 = AndroidAdMobController.instance.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.BANNER);

		//fix hình nền lúc lên google play
		AndroidJavaClass	up = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
		// Asks the activity's Java GetWidth method for the width and switches on its decimal
		// string. Only 320 changes anything, stretching the background 1.2 times on x; every other
		// width keeps the scene's scale.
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
	
	private void OnInterstisialsLoaded() {
		IsInterstisialsAdReady = true;
	}
	
	private void OnInterstisialsOpen() {
		//We should reqest new ad after this one is shown
		IsInterstisialsAdReady = false;
	}
	
	private void OnInAppRequest(UnionAssets.FLE.CEvent e) {
		// The event data is cast to string as the product ID. A non-string payload would throw
		// InvalidCastException.
		string productId = (string) e.data;
		AndroidNative.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
		// Reports success to the controller right after the message is shown, without any purchase
		// being made here.
		AndroidAdMobController.instance.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
	}
	
	// Update is called once per frame
	void Update () {
		// Unity maps the Android back button to Escape, so pressing back on this screen quits the
		// app.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		} 

	}

	
	//khi click vao
	void OnMouseDown() {
		// Set to 1 on every press before the switch. The music case then overwrites it with 3 when
		// turning music off or 2 when turning it on.
		AudioMenu.sound = 1;
		switch(this.gameObject.name){
		case "moregame":
			// Assigning a Vector2 to localScale sets z to 0 through the implicit conversion. The
			// same holds for every scale set in this script.
			this.gameObject.transform.localScale = new Vector2(0.78f,0.78f);
			Application.OpenURL("https://play.google.com/store/apps/developer?id=G-Studio+Games");
			break;
		case "share":
			this.gameObject.transform.localScale = new Vector2(0.78f,0.78f);
			
			AndroidJavaClass up = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("shareGame","https://play.google.com/store/apps/details?id=com.zalravan.speedracing", "Game Racing of Zalravan: Be the best in the race! Get the highest score, unlock better Maps and check your ranking on the global world leaderboard via Freestore! Free to play, don't waste your time, download it!");
			break;
		case "music":
			this.gameObject.transform.localScale = new Vector2(0.78f,0.78f);
			// Toggles the shared Setting.isMusic flag and copies the sprite from the on or off
			// template object into the icon.
			if(Setting.isMusic)
			{
				Setting.isMusic = false;
				AudioMenu.sound = 3;
				iconmusic.GetComponent<SpriteRenderer>().sprite = imgSoundoff.GetComponent<SpriteRenderer>().sprite;
			}
			else
			{
				Setting.isMusic = true;
				AudioMenu.sound = 2;
				iconmusic.GetComponent<SpriteRenderer>().sprite = imgSoundon.GetComponent<SpriteRenderer>().sprite;
			}
			break;
		case "Start":
			// The scene load starts on press, whereas Rate and Help act on release.
			this.gameObject.transform.localScale = new Vector2(0.78f,0.78f);
			AutoFade.LoadLevel("MapNew",1,1,Color.black);
			break;
		case "Rate":
			this.gameObject.transform.localScale = new Vector2(1.1f,1.1f);
			break;
		case "Help":
			this.gameObject.transform.localScale = new Vector2(1.568347f,1.568347f);
			break;
		default:
			this.gameObject.transform.localScale = new Vector2(1.1f,1.1f);
			break;
		}
	}
	
	//khi relaese khoi nut
	void OnMouseUp() {
		// Release restores the resting scale. Names are case-sensitive: for example, Start and
		// Rate are capitalised while moregame is lowercase.
		switch(this.gameObject.name){
		case "moregame":
			this.gameObject.transform.localScale = new Vector2(0.6573336f,0.6573336f);
			break;
		case "share":
			this.gameObject.transform.localScale = new Vector2(0.6573336f,0.6573336f);
			break;
		case "music":
			
			this.gameObject.transform.localScale = new Vector2(0.6573336f,0.6573336f);
			break;
		case "Start":
			this.gameObject.transform.localScale = new Vector2(1f,1f);
			break;
		case "Rate":
			this.gameObject.transform.localScale = new Vector2(1f,1f);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalravan.speedracing");
			break;
		case "Help":
			this.gameObject.transform.localScale = new Vector2(1.5f,1.5f);
			AutoFade.LoadLevel("help",1,1,Color.black);
			break;
		// Buttons with any other name stay at 1.1 on both press and release.
		default:
			this.gameObject.transform.localScale = new Vector2(1.1f,1.1f);
			break;
		}
	}
}
