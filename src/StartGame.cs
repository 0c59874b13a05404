using UnityEngine;

public class StartGame : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
			
	}
	
	// Update is called once per frame
	void Update () {
		
		// On Android the back button arrives as Escape.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
			return;
		}
	}
	
	void OnMouseDown()
	{
		Setting.startRun=true;
	}
}
