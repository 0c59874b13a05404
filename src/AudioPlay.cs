/*
 * Plays game sounds on request. Other code writes a code into the static sound field, and Update
 * checks it once per frame. When Setting.isMusic is on, Update plays the matching clip or starts
 * or stops one of the three AudioSources. It then resets the field to 0 so each request plays
 * once. Codes 11 and 12 also start coroutines that switch the sources again a second later.
 */
using UnityEngine;
using System.Collections;

public class AudioPlay : MonoBehaviour {
	public AudioSource Soundspeed;
	public AudioSource tawngtoc;
	public AudioSource giamtoc;

	public AudioClip click;
	public AudioClip countPlay;
	public AudioClip soundGas;
	public AudioClip soundCar;
	public AudioClip win;
	public AudioClip gameover;	
	public AudioClip BigCar;
	public AudioClip Resangben;
	public AudioClip ambulance;
	
	/// <summary>
	/// Holds one pending request code, where 0 means none; a second write before the next Update
	/// replaces the first.
	/// </summary>
	public static int sound;
	
	/// <summary>
	/// Named request codes that match the cases in Update; codes 1, 13 and 14 have no name here.
	/// </summary>
	public static int SoundCount = 3;
	public static int SoundClick = 2;
	public static int SoundGas = 4;
	public static int SoundCar = 5;
	public static int SoundWin = 6;
	public static int SoundGameOver = 7;
	public static int SoundBigCar = 8;
	public static int SoundRe = 9;
	public static int soundAmbulenca = 10;
	public static int soundSpeedUp = 11;
	public static int soundSpeedDown = 12;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The field is cleared even when music is off, so requests made then are dropped rather
		// than kept for later.
		switch(sound)
		{
			case 1: sound = 0;
			if(Setting.isMusic)
			{
			    Soundspeed.Play();				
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
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (soundGas);				
			}
			sound = 0;
			break;
			case 5: 
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (soundCar );				
			}
			sound = 0;
			break;
			case 6: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (win);		
            Soundspeed.Stop();				
			}
			break;
			case 7: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (gameover);				
                Soundspeed.Stop();
			}
			break;
			case 8: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (BigCar);				
			}
			break;
			case 9: 
			sound = 0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot (Resangben);				
			}
			break;
			case 10:
			sound =0;
			if(Setting.isMusic)
			{
			    audio.PlayOneShot(ambulance);
			}
			break;
			// Code 11 plays tawngtoc alone, and after one second playmaxSpeed stops it and resumes
			// Soundspeed.
			case 11 :
			sound = 0;
			if(Setting.isMusic)
			{
                tawngtoc.Play();
                Soundspeed.Stop();
                giamtoc.Stop();
                StartCoroutine(playmaxSpeed());
			}
			break;
			// Code 12 plays giamtoc, and playSpeedUp requests code 11 a second later. The sequence
			// is giamtoc, then tawngtoc, then Soundspeed, about two seconds after the request.
			case 12 :
			sound = 0;
			if(Setting.isMusic)
			{
                giamtoc.Play();
                Soundspeed.Stop();
                tawngtoc.Stop();
                StartCoroutine(playSpeedUp());
			}
			break;
			case 13 :
			sound = 0;
			if(Setting.isMusic)
			{
                Soundspeed.Stop();
			}
			break;
			case 14 :
			sound = 0;
			if(Setting.isMusic)
			{
                Soundspeed.Play();
			}
			break;
		}
	}
    IEnumerator playmaxSpeed()
    {        
        yield return new WaitForSeconds(1.0f);
        tawngtoc.Stop();
        giamtoc.Stop();
        Soundspeed.Play();
    }  
    IEnumerator playSpeed()
    {        
        yield return new WaitForSeconds(1.0f);
        sound = soundSpeedDown;
    }  
    IEnumerator playSpeedUp()
    {        
        yield return new WaitForSeconds(1.0f);
        sound = soundSpeedUp;
    } 
}
