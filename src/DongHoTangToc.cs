using UnityEngine;

public class DongHoTangToc : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Speed 0 puts the needle at 60 degrees, and speed 0.14 gives 60 - 130 = -70.
		this.gameObject.transform.rotation = Quaternion.Euler(0, 0,60+Setting.speed*-130/0.14f);
	}
}
