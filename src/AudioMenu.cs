using UnityEngine;

public class AudioMenu : MonoBehaviour {

	public AudioClip Click;
	public static int sound=0 ;
	public AudioSource bg;
	// Use this for initialization
	void Start () {
		bg.Play();
	
	}
	
	// Update is called once per frame
	void Update () {
		// sound is a one-shot command: 1 plays a click, 2 starts the music, 3 stops it. It is
		// reset to 0 so each command runs once. Stopping ignores isMusic.
		switch(sound)
		{
			case 1:
				sound=0;
				if (Setting.isMusic)
				{
					audio.PlayOneShot(Click);
					
				}
				break;
		case 2:
				sound=0;
				if (Setting.isMusic)
				{
					bg.Play();
				}
				break;
		case 3:
				sound=0;
					bg.Stop();
				break;
		}
	}
	
	
}
