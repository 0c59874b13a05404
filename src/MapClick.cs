/*
 * Runs the map select screen, reacting by object name to the play-style buttons kieu1 to kieu3 and
 * the level buttons Man1 to Man10. Start loads the MAP resource into Setting.listMap as one
 * Hashtable per map, and Update tints the style button that matches Setting.numStylePlay. A press
 * enlarges a button; a release restores it and, for an unlocked level, sets Setting.leverG and
 * Setting.LeverRank before loading the PlayNew scene. Level n above 1 is unlocked when PlayerPrefs
 * key Mapn holds 1, the flag CreatMaps initializes.
 */
using UnityEngine;
using System.Collections;
using SimpleJSON;

public class MapClick : MonoBehaviour {

	string KieuChoi="PlayNew1";
	public TextAsset data;
	/// <summary>
	/// Position j in a map's JSON row is stored under arrConstan[j], so a row holds at most eight
	/// values, in this order.
	/// </summary>
	string[] arrConstan  = new string[]{Constan.TENLV,Constan.MOCDIEM,Constan.LECONG,
		Constan.OTOCONTHUONG,Constan.OTOCONRETRAI,Constan.XETAITHUONG,Constan.XECUUTHUONG,Constan.OGA};
	// Use this for initialization
	void Start () {
		ListAudio.sound = 1;
		KieuChoi = "PlayNew1";
		// Every MapClick instance runs Start, so each one appends another full set of maps to
		// Setting.listMap.
		ReadMap ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			AutoFade.LoadLevel ("MenuNew", 1f, 1f, Color.black);
		}
		// Any object whose name does not match the current style, level buttons included, gets the
		// light tint every frame. A numStylePlay outside 1 to 3 leaves colors unchanged. Alpha 225
		// of 255 is about 88% opacity.
		switch (Setting.numStylePlay) {
		case 1:
			if (this.gameObject.name == "kieu1") {
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (182, 175, 76, 225);
			}else{
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (225, 225, 225, 225);
			}
			break;
		case 2:
			if (this.gameObject.name == "kieu2") {
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (182, 175, 76, 225);
			}else{
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (225, 225, 225, 225);
			}
			break;
		case 3:
			if (this.gameObject.name == "kieu3") {
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (182, 175, 76, 225);
			}else{
				this.gameObject.GetComponent<SpriteRenderer> ().color = new Color32 (225, 225, 225, 225);
			}
			break;
		}
	}
	void OnMouseDown(){
		switch (this.gameObject.name) {
		case "kieu1":
			ListAudio.sound = 2;
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			// The chosen style is kept in Setting.numStylePlay and shows on the next Update tint.
			Setting.numStylePlay = 1;
			break;
		case "kieu2":
			ListAudio.sound = 2;
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			Setting.numStylePlay = 2;
			break;
		case "kieu3":
			ListAudio.sound = 2;
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			Setting.numStylePlay = 3;
			break;
		case "Man1":
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			ListAudio.sound = 2;
			break;
		case "Man2":
			// PlayerPrefs.GetInt returns 0 for a missing key, so a locked level gives no
			// enlargement and no sound.
			if(PlayerPrefs.GetInt("Map2")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		case "Man3":
			if(PlayerPrefs.GetInt("Map3")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		case "Man4":
			if(PlayerPrefs.GetInt("Map4")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			ListAudio.sound = 2;
			}
			break;
		case "Man5":
			if(PlayerPrefs.GetInt("Map5")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		case "Man6":
			if(PlayerPrefs.GetInt("Map6")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		case "Man7":
			if(PlayerPrefs.GetInt("Map7")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		case "Man8":
			if(PlayerPrefs.GetInt("Map8")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		case "Man9":
			if(PlayerPrefs.GetInt("Map9")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
				}
			break;
		case "Man10":
			if(PlayerPrefs.GetInt("Map10")==1){
				this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
				ListAudio.sound = 2;
			}
			break;
		// Other objects only enlarge. OnMouseUp has no matching default case, so they stay at 1.1
		// scale after release.
		default:
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			break;
		}
	}
	void OnMouseUp(){
		switch (this.gameObject.name) {
		case "kieu1":
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			break;
		case "kieu2":
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			break;
		case "kieu3":
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			break;
		// Man1 needs no unlock flag. Level n sets leverG to n-1 and LeverRank to 1006+n as a
		// string; for example, Man4 gives leverG 3 and "1010".
		case "Man1":
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			Setting.LeverRank="1007";
			Setting.leverG=0;
			AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			break;
		case "Man2":
			// Release repeats the unlock check, so a locked level neither shrinks nor loads.
			if(PlayerPrefs.GetInt("Map2")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=1;
				Setting.LeverRank="1008";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;
		case "Man3":
			if(PlayerPrefs.GetInt("Map3")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=2;
				Setting.LeverRank="1009";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;
		case "Man4":
			if(PlayerPrefs.GetInt("Map4")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=3;
				Setting.LeverRank="1010";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;
		case "Man5":
			if(PlayerPrefs.GetInt("Map5")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=4;
				Setting.LeverRank="1011";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;
		case "Man6":
			if(PlayerPrefs.GetInt("Map6")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=5;
				Setting.LeverRank="1012";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;
		case "Man7":
			if(PlayerPrefs.GetInt("Map7")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=6;
				Setting.LeverRank="1013";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;
		case "Man8":
			if(PlayerPrefs.GetInt("Map8")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=7;
				Setting.LeverRank="1014";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;	
		case "Man9":
			if(PlayerPrefs.GetInt("Map9")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=8;
				Setting.LeverRank="1015";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;		
		case "Man10":
			if(PlayerPrefs.GetInt("Map10")==1)
			{
				this.gameObject.transform.localScale = new Vector2 (1f, 1f);
				Setting.leverG=9;
				Setting.LeverRank="1016";
				AutoFade.LoadLevel ("PlayNew", 1f, 1f, Color.black);
			}
			break;						
		}
	}
	void ReadMap()
	{
		// Loads the MAP text asset from a Resources folder, replacing any assigned data.
		data = (TextAsset)Resources.Load ("MAP");
		JSONNode allMap = JSON.Parse (data.text);
		// The row count comes from the root's first child, while rows are read from the "map"
		// member. Each row becomes a Hashtable appended to Setting.listMap.
		for(int i=0;i<allMap [0].Count;i++){
			JSONNode oneMap = allMap ["map"][i];
			Hashtable hs = new Hashtable ();
			for(int j=0;j<oneMap.Count;j++){
				// SimpleJSON's cast turns each value into a string. A ninth value would index past
				// arrConstan and throw IndexOutOfRangeException.
				string value =(string) oneMap[j];
				hs.Add(arrConstan[j],value);

			}
			Setting.listMap.Add(hs);
		}
	}


}
