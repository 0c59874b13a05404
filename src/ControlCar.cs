using UnityEngine;
using System.Collections;

/// <summary>
/// On a player car, blows it up when the big truck hits it.
/// </summary>
public class ControlCar : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D(Collision2D cool){
		switch (cool.gameObject.name) {
		// Matches the other object by name, so the truck has to be named exactly "BigCar".
		case "BigCar":
			this.gameObject.transform.Find("Boom").gameObject.SetActive(true);
			StartCoroutine (removeObj ());
			break;
		
		}

	}

	IEnumerator removeObj(){
		// Half a second lets the "Boom" child play before the car is destroyed.
		yield return new WaitForSeconds (0.5f);
		Destroy (this.gameObject);
	}
}
