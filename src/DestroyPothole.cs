/*
 * Scrolls a pothole at the shared road speed, which is capped at 0.14 and slows toward 0.03 after
 * a hit, and removes the pothole below the screen.
 */
using UnityEngine;

public class DestroyPothole : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)
			{
				if(Setting.MarginDown==true)
				{
					if (Setting.speed <0.14f)
					{
						Setting.speed +=0.0001f;
						Setting.speedRootCar+=Setting.speedRootCarUp;
					}
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-Setting.speed);
				}
				else 
				{
					if(Setting.speed >0.03f)
					{Setting.speed -= 0.0001f;
						Setting.speedRootCar-=Setting.speedRootCarUp;
					}else 
					{
						Setting.MarginDown = true;
					}
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-Setting.speed);
				}
			}
			
			if(this.gameObject.transform.position.y <-6.410887f)
			{Destroy(gameObject);
				}
	
	}
	void OnTriggerEnter2D (Collider2D cool)
	{
		// Hitting the player's car clears CarDown and MarginDown, so the car scrollers rise
		// starting from speedUp 0.002 while the road slows, and the device vibrates.
		if(cool.gameObject.name == "RootCar")
		{Setting.CarDown=false;
			Setting.speedUp=0.002f;
				Setting.MarginDown = false;
		Handheld.Vibrate();}
	}
		
}
