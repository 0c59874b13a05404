using UnityEngine;
using System.Collections;

public class DestroyThemmang : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		StartCoroutine(Xoahieuung());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Removes the object three seconds after Start. A timeScale of zero stalls the wait.
	/// </summary>
	IEnumerator Xoahieuung()
	{
		
		yield return new WaitForSeconds(3);
		Destroy(this.gameObject);
		
	}
		
}
