/*
 * Scrolls a car object down the road each frame while Setting.startRun is set, using speed values
 * in Setting that the other scrolling objects share. A false Setting.CarDown makes it rise until
 * speedUp reaches 0.03, and then it moves down again. Once it is below the screen it removes
 * itself and asks for a new car.
 */
using UnityEngine;

public class DestroyCarLight : MonoBehaviour {
	float x =2f;
	public float tang;
	bool ktScore=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)
			{
				if(Setting.CarDown==true)
				{
					if (Setting.speedCar <0.1f)
					{
						// Each active instance adds this every frame, so the shared speed climbs
						// faster when more cars are present.
						Setting.speedCar +=0.00007f;
					}
					if(this.gameObject.transform.position.y<4 && this.gameObject.transform.position.y>1)
					{this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x-0.02f,this.gameObject.transform.position.y-Setting.speedCar);}
					else
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-Setting.speedCar);
				}
				else 
				{
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y+Setting.speedUp+tang);
					
					if(Setting.speedUp <0.03f)
					{Setting.speedUp += 0.0001f;
					}else 
					{Setting.speedCar =-0.03f;
						 tang=0;
							Setting.CarDown = true;
					}
				}
			}
			
			if(this.gameObject.transform.position.y <-6.410887f)
			{Destroy(gameObject);
			
				Setting.isCreatCar = true;
				}
			if(ktScore)
			{
				// ktScore limits the 15-point award to the first frame the car is below y 0.5.
				if(this.gameObject.transform.position.y<0.5f)
				{
					Score.numberScore +=15;
					ktScore=false;
				}
			}
	}
		
		
}
