/*
 * Handles the countdown animation's events. Remove deletes the number, starts the run, enables
 * pausing and timing, and in play style 3 turns on the background collider.
 */
using UnityEngine;

public class EventAnimation : MonoBehaviour {

	public GameObject Number;
	public GameObject BgColider;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		
	}
	void Remove ()
	{
		Destroy(Number);
		Setting.startRun = true;
		Setting.isClickRoot = true;
		Pause.isClickPause = true;
		AudioPlay.sound=AudioPlay.soundSpeedUp;
		Score.starttimecount = true;
		if(Setting.numStylePlay==3)
		{
			BgColider.GetComponent<BoxCollider>().enabled =true;
		}
	}
	void PlayAudioCount()
		{
			AudioPlay.sound=AudioPlay.SoundCount;
		}
}
