/*
 * Moves the Carroot object sideways while a left or right flag is set. Presses on objects named
 * ClickLeft or ClickRight set the flags, and so does a drag whose pointer x is past
 * Setting.PostMouseDrag; releasing either named object clears them. Update applies the motion each
 * frame while Setting.isClickRoot is true, and also pins this object's local y to -0.5.
 */
using UnityEngine;

public class ClickCarRoot : MonoBehaviour {
	private Vector3 screenPoint;
	public GameObject Carroot;
	Vector3 toado;

	bool ClickRight, ClickLeft;
	// Use this for initialization
	void Start () {
		// The step per frame is toado times Setting.speedRootCar, so a speed of 0.05 moves Carroot
		// 0.1 units along its local x. The step is not scaled by frame time.
		toado = new Vector3 (2f, 0, 0);
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Setting.isClickRoot) {

			if (ClickLeft) {
					this.gameObject.transform.localPosition= new Vector3 (transform.localPosition.x, -0.5f, 0);
				Carroot.transform.Translate (-toado * Setting.speedRootCar);
				}
			
					if (ClickRight) {
				this.gameObject.transform.localPosition= new Vector3 (transform.localPosition.x, -0.5f, 0);
						Carroot.transform.Translate (toado * Setting.speedRootCar);
				}

			
		}


	}

	void OnMouseDrag() {
			float toadox = Input.mousePosition.x;

			// A pointer exactly at the threshold counts as left.
			if (toadox > Setting.PostMouseDrag) {
				ClickRight = true;
				ClickLeft = false;
					
			} else {
				ClickLeft = true;
				ClickRight = false;
			}

	}
	void OnMouseDown(){
		
		if (this.gameObject.name == "ClickRight") {
			
			ClickRight = true;
			ClickLeft=false;
		}
		if (this.gameObject.name == "ClickLeft") {
			
			ClickLeft = true;
			ClickRight=false;
		}
	}
	void OnMouseUp(){
		if (this.gameObject.name == "ClickRight") {
			
			ClickRight = false;
			ClickLeft = false;
		}
		if (this.gameObject.name == "ClickLeft") {
			
			ClickLeft = false;
			ClickRight = false;
		}
	}
}
