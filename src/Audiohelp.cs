using UnityEngine;

public class Audiohelp : MonoBehaviour {
	
	public AudioSource Soundbg;
	public AudioClip click;
	public static int sound =0;
	
	// Use this for initialization
	void Start () {
		// Queues background music for the first Update. If music is off, the request is cleared
		// unplayed.
		sound = 1;
	}
	
	// Update is called once per frame
	void Update () {
		switch(sound)
		{
			case 1: sound = 0;
			if(Setting.isMusic)
			{
			    Soundbg.Play();				
			}
			break;
			case 2: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (click);				
			}
			break;
		}
	}
}
