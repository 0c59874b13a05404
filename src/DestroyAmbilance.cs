/*
 * Moves an ambulance with the speeds shared in Setting, and removes it below y -6.41 or when it
 * touches the object named RootCar. Either way Setting.isCreatCar is raised so the next vehicle
 * spawns. A hit also sets RootCar.isCreatlife and attaches an effect to the player.
 */
using UnityEngine;
public class DestroyAmbilance : MonoBehaviour {

	public float tang = 0;
	private GameObject CarCache;
	private GameObject lifech;
	private GameObject mangcache;
	public GameObject ThemMangEff;	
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
				if (Setting.speedCar < 0.1F) 
				{
					// speedCar is static and every moving vehicle adds to it each frame, so five
					// vehicles raise it by 0.00035 per frame.
					Setting.speedCar += 0.00007F;				
				}
				gameObject.transform.localPosition = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y - Setting.speedCar);	
			}
			else 
			{
				gameObject.transform.localPosition = new Vector2(gameObject.transform.position.x,gameObject.transform.position.y + Setting.speedUp+tang);
				if (Setting.speedUp < 0.03F) 
				{
					Setting.speedUp += 0.0001F;	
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
	}
	void OnCollisionEnter2D(Collision2D cool)	
	{
		if (cool.gameObject.name == "RootCar") 
		{
			AudioPlay.sound = AudioPlay.soundAmbulenca;
			RootCar.isCreatlife = true;
			CarCache = cool.transform.gameObject;
			// The effect is created at y 8, then moved onto the player and parented to it so it
			// follows the car.
			mangcache = (GameObject)Instantiate(ThemMangEff,(new Vector2(Random.Range(-1, 1) + Random.value,8)), Quaternion.Euler(90,0,0));
			mangcache.name = "Mang1";
			mangcache.transform.localPosition = new Vector2(CarCache.transform.position.x,CarCache.transform.position.y);
			mangcache.transform.parent = CarCache.transform;
			Setting.isCreatCar = true;
			Destroy(gameObject);
		}
	}
}
