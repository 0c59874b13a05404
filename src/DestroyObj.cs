/*
 * Scrolls a roadside margin piece down by the shared Setting.speed. While MarginDown holds it
 * eases that speed toward 0.15, and after MarginDown is cleared it eases it back toward 0.08,
 * keeping Setting.speedRootCar in step.
 */
using UnityEngine;

public class DestroyObj : MonoBehaviour {
	float x =2f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)
			{
				if(Setting.MarginDown==true)
				{
					if (Setting.speed <0.15f)
					{
						Setting.speed +=0.0001f;
						Setting.speedRootCar+=Setting.speedRootCarUp;
					}
					this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-Setting.speed);
				}
				else 
				{
					if(Setting.speed >0.08f)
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
		
			// checkcreat lets a piece skip requesting the next margin when it leaves the screen.
			if(checkcreat==true)
			{Setting.isCreatMargin = true;}
				}
	}
	public bool checkcreat=true;
}
