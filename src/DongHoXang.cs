/*
 * Runs the fuel gauge. During a run it lowers timeCountDown by one each time deltaTime*100 adds up
 * to 100, which is once per second. It rotates the needle and ends the game at zero. Below 10 the
 * background flashes.
 */
using UnityEngine;

public class DongHoXang : MonoBehaviour {

	private float ttg;
	float miliseconds = 100f;
	public static int timeCountDown=30;
	public GameObject Binhxang;
	public GameObject ClickRootLeft;
	public GameObject ClickRootRight;
	public GameObject FormGameover;
	public GameObject bgxang;
	private GameObject gas;
	private int choosecolor=0;
	// Use this for initialization
	void Start () {
	ttg=Time.deltaTime;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)
		{
			miliseconds -= Time.deltaTime*100;
			// Fires when the counter crosses 50 or reaches 0, so the colour check runs twice per
			// second.
			if((miliseconds <= 50 && miliseconds + Time.deltaTime*100 > 50) || miliseconds <= 0)
			{			if(timeCountDown<10)
				{
					switch (choosecolor) {
					case 0: 
						bgxang.GetComponent<SpriteRenderer>().color  = new Color32(232, 78, 94,225);
						choosecolor=1;
						break;
					case 1: 
						bgxang.GetComponent<SpriteRenderer>().color = new Color32(225, 225, 225,225);
						choosecolor=0;
						break;
					default:
						break;
					}
				}
				else
				{
					bgxang.GetComponent<SpriteRenderer>().color= new Color32(225, 225, 225,225);
				}

				
			}
			if(miliseconds <= 0)
			{
				switch (timeCountDown) {
				case 10:
					// At 25 and at 10 remaining, a fuel pickup is requested.
					CreatMargin.iscreatGas=true;
					break;
				case 25:
					CreatMargin.iscreatGas=true;
					break;
				default:
					break;
				}
				// Maps 30 to 90 - 130 = -40 degrees and 0 to 90 degrees.
				this.gameObject.transform.rotation = Quaternion.Euler(0, 0,timeCountDown*-130/30f + 90);
				timeCountDown --;
				miliseconds = 100;
				
				if(timeCountDown ==0)
				{
					FormGameover.SetActive(true);
					ClickRootLeft.SetActive(false);
					ClickRootRight.SetActive(false);
					Setting.startRun = false;
					Time.timeScale=0;
				}
			}
			
		}
	}
}
