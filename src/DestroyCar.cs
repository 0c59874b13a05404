/*
 * Moves its object with the shared Setting speeds. Below y -6.41 it destroys the object and raises
 * Setting.isCreatCar for the spawner, and it adds 10 to the score once, when the object passes
 * below y 0.5.
 */
using UnityEngine;
public class DestroyCar : MonoBehaviour 
{
	public float tang = 0;
	private float x = 2;
	private bool ktScore = true;
	// Use this for initialization
	void Start () 
	{	
	}	
	// Update is called once per frame
	void Update () 
	{
		if (Setting.startRun) 
		{
			if (Setting.CarDown) 
			{
				if (Setting.speedCar < 0.11F) 
				{
					Setting.speedCar += 0.00007F;				
				}
				gameObject.transform.localPosition = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y - Setting.speedCar);	
			} else {	
				gameObject.transform.localPosition = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y + Setting.speedUp+tang);
				if (Setting.speedUp < 0.03F) 
				{
					Setting.speedUp += 0.00004F;	
				}else  
				{
					Setting.speedCar =- 0.03F;
					tang = 0;
					Setting.CarDown = true;						
				}
			}
		
		}
		if (gameObject.transform.position.y < -6.410887F) 
		{
			Destroy (gameObject);
			Setting.isCreatCar = true;						
		}
		if (ktScore) 
		{
			// ktScore makes the 10 points a one-time award per object, however many frames it
			// stays below 0.5.
			if (gameObject.transform.position.y < 0.5F) 
			{
				ktScore = false;
				Score.numberScore = Score.numberScore +10;			
			}
		}
	}
}
