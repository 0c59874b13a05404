/*
 * Applies saved unlock flags to the map select screen at startup. For keys Map2 through Map10, a
 * missing key is created as 0, and a stored 1 hides the matching entry of listShackler. Map11 is
 * only created. MapClick reads the same keys to decide which Man buttons respond.
 */
using UnityEngine;

public class CreatMaps : MonoBehaviour {
	/// <summary>
	/// Slot n-1 belongs to key Mapn, so Map2 uses slot 1 and Map10 uses slot 9. Slot 0 is never
	/// touched.
	/// </summary>
	public GameObject[] listShackler = new GameObject[10];
	// Use this for initialization
	void Start () {
		// A newly created key holds 0, so nothing is hidden on the run that creates it.
		if(!PlayerPrefs.HasKey("Map2"))
		{
			PlayerPrefs.SetInt("Map2",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map2")==1)
			{
				listShackler[1].SetActive(false);
			}
		}

		if(!PlayerPrefs.HasKey("Map3"))
		{
			PlayerPrefs.SetInt("Map3",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map3")==1)
			{
				listShackler[2].SetActive(false);
			}
		}

		if(!PlayerPrefs.HasKey("Map4"))
		{
			PlayerPrefs.SetInt("Map4",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map4")==1)
			{
				listShackler[3].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map5"))
		{
			PlayerPrefs.SetInt("Map5",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map5")==1)
			{
				listShackler[4].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map6"))
		{
			PlayerPrefs.SetInt("Map6",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map6")==1)
			{
				listShackler[5].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map7"))
		{
			PlayerPrefs.SetInt("Map7",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map7")==1)
			{
				listShackler[6].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map8"))
		{
			PlayerPrefs.SetInt("Map8",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map8")==1)
			{
				listShackler[7].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map9"))
		{
			PlayerPrefs.SetInt("Map9",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map9")==1)
			{
				listShackler[8].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map10"))
		{
			PlayerPrefs.SetInt("Map10",0);
		}
		else{
			if(PlayerPrefs.GetInt("Map10")==1)
			{
				listShackler[9].SetActive(false);
			}
		}
		if(!PlayerPrefs.HasKey("Map11"))
		{
			PlayerPrefs.SetInt("Map11",0);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
