/*
 * Drives the player's car: it moves by tilt or arrow keys, reacts to collisions by the other
 * object's name, and tracks lives shown as objects named life0 to life2. Side and barrier hits
 * tilt the car for half a second and charge a life through kiemtramang, which then ignores hits
 * for two seconds. A BigCar hit or the last life lost runs KetThucGame, which saves the best
 * score, shows the game-over form and stops time.
 */
using UnityEngine;
using System.Collections;
public class RootCar : MonoBehaviour {
	public GameObject BgColider;
	public GameObject lifeis;
	public GameObject FormGameover;
	public GameObject ClickRootLeft;
	public GameObject ClickRootRight;
	private Vector3 toado;
	public GUIText textover;
	public GameObject Car1,Car2,Car3,Car4,CarCache;
	public GameObject boom;
	public static int countlife=3;
	private GameObject lifech;
	public static bool isCreatlife =false;
	
	int dem=1;
	// Use this for initialization
	
	
	void Start () {
		toado=new Vector3(2,0,0);
	// Static fields survive scene loads, so the life count is reset for each new map.
	countlife=3;
		iskiemtramang=true;
	}
	
	// Update is called once per frame
	public float speed=10;
	bool iskiemtramang=true;
	
	
	public float speeds=10.0f;
	void Update () {
		switch (Setting.numStylePlay)
		{
			case 2:
				// Tilt mode reads only the accelerometer x axis, clamps the vector to length 1 and
				// scales it by frame time and speeds, so full tilt moves up to 10 units per
				// second.
				if (Setting.startRun){
					Vector3 dir=Vector3.zero;
    				dir.x=Input.acceleration.x;
    				
					if (dir.sqrMagnitude > 1)
					dir.Normalize();
    
					dir *= Time.deltaTime;
					transform.Translate(dir * speeds);
    				// Translate uses local axes and the car can be rotated by a hit, so y is
    				// pinned back to the lane after each move.
    				this.gameObject.transform.localPosition=new Vector3(transform.localPosition.x,-0.5f,0);	
				}	
				break;	
		}
		
		// The request flag is cleared first, so one request adds at most one life, and none is
		// added at three. Example: countlife 2 places life2 at x -1.0, y 6.17 and raises the count
		// to 3.
		if(isCreatlife)
		{
			isCreatlife=false;
			if (countlife<3){
			print ("countlife= " + countlife); 
			lifech=(GameObject)Instantiate(lifeis, new Vector2(-0.5f*countlife,6.17f), Quaternion.Euler(0, 0, 0));
			lifech.name="life"+countlife;
			countlife+=1;
			}
		}
		
		// Keyboard steering moves toado (2,0,0) times speedRootCar 0.008, that is 0.016 units per
		// frame held, not scaled by frame time.
		if (Setting.isClickRoot){
			if(Input.GetKey(KeyCode.RightArrow))
			 {
		
					gameObject.transform.Translate(toado*Setting.speedRootCar);
			  gameObject.transform.localPosition=new Vector3(transform.localPosition.x,-1.0f,0);
			 }
			if(Input.GetKey(KeyCode.LeftArrow))
			 {
			
			 gameObject.transform.Translate(-toado*Setting.speedRootCar);
			  gameObject.transform.localPosition=new Vector3(transform.localPosition.x,-1.0f,0);
			 }
		}
	}
	
	void OnCollisionEnter2D(Collision2D cool)
	{
		switch (cool.gameObject.name){
			// A Car hit destroys that car with an explosion at its position and raises
			// Setting.isCreatCar; no life is charged.
			case "Car":
				GameObject obj=cool.transform.gameObject;
				Instantiate(boom, new Vector2(obj.transform.position.x,obj.transform.position.y), Quaternion.Euler(0f, 0f, 0f));
			 	Destroy(obj);
			 	AudioPlay.sound=AudioPlay.SoundBigCar ;
			 	Setting.isCreatCar=true;
				break;
			// Ends the game at once, bypassing kiemtramang, so remaining lives do not matter.
			case "BigCar":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				
				Handheld.Vibrate();
				gameObject.transform.Find("Boom").gameObject.SetActive(true);
				gameObject.transform.Find("Ongkhoi").gameObject.SetActive(false);
				gameObject.GetComponent<SpriteRenderer>().enabled=false;
				Setting.startRun=false;
				Setting.isClickRoot=false;
				AudioPlay.sound=AudioPlay.SoundBigCar;
				StartCoroutine(KetThucGame());
				break;
			// Tilts both cars 18 degrees in opposite directions, keeps the other car in CarCache
			// so Resetteangthai can straighten it, sets tang to -0.001 and charges a life. The
			// Light and Light_r cases repeat this with DestroyCarLight and DestroyrightLight.
			case "bottomRight":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				
				cool.transform.gameObject.GetComponentInParent<DestroyCar>().tang=-0.001f;
				cool.transform.parent.localRotation=Quaternion.Euler(0f, 0f, 18f);
				CarCache=cool.transform.parent.gameObject;
				gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, -18f);
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai ());
				break;
			case "bottomLeft":	
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				
				gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 18f);
				cool.transform.parent.localRotation=Quaternion.Euler(0f, 0f, -18f);
				CarCache=cool.transform.parent.gameObject;
				cool.transform.gameObject.GetComponentInParent<DestroyCar>().tang=-0.001f;
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai ());
				break;
				
			case "bottomRightLight":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				
				cool.transform.gameObject.GetComponentInParent<DestroyCarLight>().tang=-0.001f;
				cool.transform.parent.localRotation=Quaternion.Euler(0f, 0f, 18f);
				CarCache=cool.transform.parent.gameObject;
				gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, -18f);
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai ());
				break;
			case "bottomLeftLight":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 18f);
				cool.transform.parent.localRotation=Quaternion.Euler(0f, 0f, -18f);
				CarCache=cool.transform.parent.gameObject;
				cool.transform.gameObject.GetComponentInParent<DestroyCarLight>().tang=-0.001f;
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai());
				break;
				
			case "bottomRightLight_r":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				
				cool.transform.gameObject.GetComponentInParent<DestroyrightLight>().tang=-0.001f;
				cool.transform.parent.localRotation=Quaternion.Euler(0f, 0f, 18f);
				CarCache=cool.transform.parent.gameObject;
				gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, -18f);
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai ());
				break;
			case "bottomLeftLight_r":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 18f);
				cool.transform.parent.localRotation=Quaternion.Euler(0f, 0f, -18f);
				CarCache=cool.transform.parent.gameObject;
				cool.transform.gameObject.GetComponentInParent<DestroyrightLight>().tang=-0.001f;
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai());
				break;
				
				
			// Tilts only this car, by side: x <= 0 gives -18 degrees, otherwise +18; Left and
			// Right act the same.
			case "BoxMarin":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				if (gameObject.transform.position.x<=0){
					gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, -18f);
				}else{
					gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 18f);
				}
				
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai());
				break;
			case "Left":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				if (gameObject.transform.position.x<=0){
					gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, -18f);
				}else{
					gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 18f);
				}
				
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai());
				break;
			case "Right":
				Setting.CarDown=false;
				Setting.speedUp=0.002f;
				Setting.MarginDown=false;
				
				
				if (gameObject.transform.position.x<=0){
					gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, -18f);
				}else{
					gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 18f);
				}
				
				
				
				Handheld.Vibrate();
				kiemtramang();
				StartCoroutine (Resetteangthai());
				break;
			
		}
	
	}
	
	/// <summary>
	/// The null check covers a hit where no car was stored or the stored car was already destroyed.
	/// </summary>
	IEnumerator Resetteangthai()
	{
		yield return new WaitForSeconds(0.5f);
		gameObject.transform.localRotation=Quaternion.Euler(0f, 0f, 0f);
		if (CarCache!=null){
			 CarCache.transform.localRotation=Quaternion.Euler(0f, 0f, 0f);
		}
		
	}
	IEnumerator removeObj(GameObject gameobj)
	{
		yield return new WaitForSeconds(0.5f);
		Destroy(gameobj);
	}
	
	/// <summary>
	/// The sound plays on every call, but a life is charged only while the guard is open. Example:
	/// countlife 3 destroys life2 and becomes 2; countlife 1 destroys life0, starts KetThucGame and
	/// becomes 0.
	/// </summary>
	void kiemtramang(){
		AudioPlay.sound=AudioPlay.SoundRe ;
		if (iskiemtramang){
			print ("kiemtra= " + countlife);
			iskiemtramang=false;
			if (countlife>=1){
				
				GameObject lifekill=GameObject.Find("life"+(countlife-1));
				Destroy(lifekill);
				if (countlife==1){
				StartCoroutine (KetThucGame());	
				}
				
				
			}
			countlife-=1;
			StartCoroutine (Resetiskiemtramang());
		}
	}
	IEnumerator Resetiskiemtramang()
	{
		yield return new WaitForSeconds(2f);
		iskiemtramang=true;
	}
	/// <summary>
	/// Time.timeScale is set to 0 only after the wait, since WaitForSeconds uses scaled time and
	/// would never finish once time is frozen.
	/// </summary>
	IEnumerator KetThucGame()
	{
		AudioPlay.sound=AudioPlay.SoundBigCar;
		gameObject.transform.Find("Boom").gameObject.SetActive(true);
		gameObject.transform.Find("Ongkhoi").gameObject.SetActive(false);
		gameObject.GetComponent<SpriteRenderer>().enabled=false;
		Setting.isClickRoot=false;
		yield return new WaitForSeconds(1f);
		AudioPlay.sound = AudioPlay.SoundGameOver;
		// The best score is kept per level under Highest plus leverG and shown against MaxScore,
		// for example 42/100.
		if(Score.numberScore>PlayerPrefs.GetInt("Highest" + Setting.leverG, 0) )
		PlayerPrefs.SetInt("Highest" + Setting.leverG, Score.numberScore);
		textover.text = PlayerPrefs.GetInt("Highest" + Setting.leverG, 0) + "/" + Setting.MaxScore;
		FormGameover.SetActive(true);		
		if (Setting.numStylePlay==3){
					BgColider.GetComponent<BoxCollider>().enabled=false;
			}
		Pause.isClickPause=false;
		AudioPlay.sound = 13;
		ClickRootLeft.SetActive(false);
		ClickRootRight.SetActive(false);
		Setting.startRun=false;
		Time.timeScale=0.0f;
	}
}
