using UnityEngine;

/// <summary>
/// Lane marking that moves only while Setting.LineDown is set.
/// </summary>
public class DestroyLine : MonoBehaviour {
	float x =2f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Setting.startRun)
			{
			if(Setting.LineDown == true)
				{this.gameObject.transform.localPosition =new Vector2 (this.gameObject.transform.position.x,this.gameObject.transform.position.y-Setting.speed);
				
				}	
					}
		// Below y -7 the marking is removed and a replacement is requested.
		if(this.gameObject.transform.position.y <-7)
			{Destroy(gameObject);
				Setting.isCreatLine = true;
				}
	}
	
		
}
