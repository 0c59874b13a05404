using UnityEngine;

public class TouchDragCar : MonoBehaviour {
	private Vector3 screenPoint,toado=new Vector3(2,0,0);
	public GameObject Carroot;
	private Vector3 poststart;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown()
	{
		// screenPoint is never assigned, so the depth passed is 0.
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
    	poststart = Camera.main.ScreenToWorldPoint(mousePoint);
		Debug.Log(mousePoint.x + ""); 
	}
	
	void OnMouseDrag(){
		
     Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
    	Vector3 posCurr = Camera.main.ScreenToWorldPoint(mousePoint);
 
		float touchPosition = Input.mousePosition.x; // vi tri chay sang ben nao
		
		//kiem tra
		if ((touchPosition - poststart.x)*(touchPosition - poststart.x)!=2){
				// The car follows half the world-space drag distance from the anchor, with y
				// pinned at -0.5.
				Carroot.transform.localPosition=new Vector3(Carroot.transform.localPosition.x+(posCurr.x-poststart.x)*0.5F,-0.5f,0);
	   
		}
		// rest poststart
		if(touchPosition - poststart.x >= 30f){
			Debug.Log("Reset");
			poststart=posCurr;
		}
	
	}
}
