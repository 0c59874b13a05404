/*
 * Moves the finish object down 0.1 per frame during a run, and once it reaches y -2 it stops the
 * run and sets Score.stopgame.
 */
using UnityEngine;
using System.Collections;

public class Dich : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)
		{
		
				this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-0.1f);
				if(this.gameObject.transform.position.y <= -2)
					{Setting.startRun = false;
					 Score.stopgame = true;
				}
				
					 
		}
		
	}
	 IEnumerator Loadmap()
	{
	
		yield return new WaitForSeconds(4);
		Application.LoadLevel("MapNew");
	
		// Resets the score and speeds and restores the normal time scale for the next game.
		Score.numberScore=0;
		Setting.speedCar =0;
		Setting.speed=0;
		Setting.MarginDown =true;
		Setting.CarDown =true;
		Time.timeScale =1;
	}
}
