/*
 * Moves a fuel pickup with the same shared Setting speeds as the cars, and refills the fuel gauge
 * when the player's car touches it. On contact it plays the fuel sound, adds 30 to
 * DongHoXang.timeCountDown, asks for a new car and the default margin, then destroys itself.
 */
using UnityEngine;

public class DestroyGas : MonoBehaviour {
public GameObject Mangeff;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)

			{
				if(Setting.CarDown==true)
				{
					if (Setting.speedCar <0.11f)
					{
						Setting.speedCar +=0.00007f;
					}
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-Setting.speedCar);
				}
				else 
				{
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y+Setting.speedUp);
					
					if(Setting.speedUp <0.03f)
					{Setting.speedUp += 0.00004f;
					}else 
					{Setting.speedCar =-0.03f;
						Setting.CarDown = true;
					}
				}
			}
			
			if(this.gameObject.transform.position.y <-6.410887f)
			{Destroy(gameObject);
				Setting.isCreatCar = true;
				}
	}
	private GameObject CarCache;

	void OnTriggerEnter2D (Collider2D cool)
	{
		if(cool.gameObject.name == "RootCar")
		{
			AudioPlay.sound=AudioPlay.SoundGas;
			CarCache= cool.transform.gameObject;

			DongHoXang.timeCountDown+=30;
			// With 12 left, 12 + 30 = 42 is clamped back to 30, so the gauge never goes above
			// full.
			if(DongHoXang.timeCountDown>30)
			{
				DongHoXang.timeCountDown=30;}
			Setting.isCreatCar = true;
			CreatMargin.isCreatdefaul=true;
			CreatMargin.isCreatleft=false;
			print("gas");
			Destroy(gameObject);
		}
	}
		
}
