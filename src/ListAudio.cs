/*
 * Plays sounds when other code writes a code into the static sound field. On each Update, if
 * Setting.isMusic is set, code 1 starts bg, and codes 2 and 3 play click and countPlay through
 * this object's AudioSource. Code 4 only clears the request.
 */
using UnityEngine;

public class ListAudio : MonoBehaviour {
	
	public AudioSource bg;
	public AudioClip click;
	public AudioClip countPlay;
	public AudioClip nen;
	
	public static int sound =0;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		switch(sound)
		{
			case 1: sound = 0;
			if(Setting.isMusic)
			{
			    bg.Play();				
			}
			break;
			case 2: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (click);				
			}
			break;
			case 3: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (countPlay);				
			}
			break;
			case 4: 
			sound = 0;
			break;
		}
	}
}
