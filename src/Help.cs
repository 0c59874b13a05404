/*
 * Pages through nine help panels in a loop using Back and Next buttons. A pressed button grows to
 * 1.1 scale and shrinks back on release, which is when the panel changes. The shared static
 * counter dem decides which panel is shown: each step hides the other eight and shows one. Title1
 * goes with panels 1 to 4 and Title2 with panels 5 to 9. Escape returns to the MenuNew scene.
 */
using UnityEngine;

public class Help : MonoBehaviour {
	public GameObject Help1;
	public GameObject Help2;
	public GameObject Help3;
	public GameObject Help4;
	public GameObject Help5;
	public GameObject Help6;
	public GameObject Help7;
	public GameObject Help8;
	public GameObject Help9;
	public GameObject Title1;
	public GameObject Title2;
	/// <summary>
	/// Index of the panel shown, kept in 1..9 and starting at 1; static, so Back and Next share one
	/// count and stay in step.
	/// </summary>
	static int dem ;
	// Use this for initialization
	void Start () {
		// Every Help instance runs Start, so each one resets the shared counter to panel 1. The
		// counter matches the screen only if Help1 and Title1 start out visible.
		dem = 1;
	}
	
	// Update is called once per frame
	void Update () {
	// Escape is checked every frame on every object carrying this script, so each such object
	// requests the MenuNew load.
	if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			AutoFade.LoadLevel ("MenuNew", 1f, 1f, Color.black);
		}
	}
	void OnMouseDown(){
		// Any press sets AudioMenu.sound to 1, even on objects not named Back or Next, but only
		// those two are enlarged.
		AudioMenu.sound=1;
		switch (this.gameObject.name) {
		case "Back":
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			break;
		case "Next":
			this.gameObject.transform.localScale = new Vector2 (1.1f, 1.1f);
			break;
		}
	}
	void OnMouseUp(){
		// Only Back and Next change panels; a release on any other object does nothing here.
		switch (this.gameObject.name) {

		case "Back":
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			// A release on Back or Next sets Audiohelp.sound to 2 before the panel changes.
			Audiohelp.sound=2;
			// Each case hides every panel except the target, so the result does not depend on
			// which panel was visible before.
			switch(dem){
			// Back from panel 1 wraps to panel 9. Because that crosses into the second group, it
			// swaps Title1 off and Title2 on.
			case 1:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help9.SetActive(true);
				dem=9;
				Title1.SetActive(false);
				Title2.SetActive(true);
				break;
			case 2:
				Help9.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help1.SetActive(true);
				dem--;
				break;
			case 3:
				Help1.SetActive(false);
				Help9.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help2.SetActive(true);
				dem--;
				break;
			case 4:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help9.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help3.SetActive(true);
				dem--;
				break;
			case 5:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help9.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help4.SetActive(true);
				// Back from 5 to 4 crosses back into the first group, so Title1 returns.
				Title1.SetActive(true);
				Title2.SetActive(false);
				dem--;
				break;
			case 6:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help9.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help5.SetActive(true);
				dem--;
				break;
			case 7:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help9.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help6.SetActive(true);
				dem--;
				break;
			case 8:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help9.SetActive(false);
				Help8.SetActive(false);
				Help7.SetActive(true);
				dem--;
				break;
			case 9:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help9.SetActive(false);
				Help8.SetActive(true);
				dem--;
				break;
			}
			
			break;
		// Next mirrors Back: it shows panel dem+1 and increments dem. For example, dem 2 shows
		// Help3 and leaves dem at 3.
		case "Next":
			this.gameObject.transform.localScale = new Vector2 (1f, 1f);
			Audiohelp.sound=2;
			switch(dem){
			case 1:
				Help9.SetActive(false);
				Help1.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help2.SetActive(true);
				dem++;
				break;
			case 2:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help9.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help3.SetActive(true);
				dem++;
				break;
			case 3:
				Help9.SetActive(false);
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help4.SetActive(true);
				dem++;
				break;
			case 4:
				Help9.SetActive(false);
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help5.SetActive(true);
				// Moving from 4 to 5 switches to Title2, the title for panels 5 to 9.
				Title1.SetActive(false);
				Title2.SetActive(true);
				dem++;
				break;
			case 5:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help9.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help6.SetActive(true);
				dem++;
				break;
			case 6:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help9.SetActive(false);
				Help8.SetActive(false);
				Help7.SetActive(true);
				dem++;
				break;
			case 7:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help9.SetActive(false);
				Help8.SetActive(true);
				dem++;
				break;
			case 8:
				Help1.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help9.SetActive(true);
				dem++;
				break;
			// Next from 9 wraps to panel 1, restores Title1, and sets dem straight to 1 instead of
			// incrementing it.
			case 9:
				Help9.SetActive(false);
				Help2.SetActive(false);
				Help3.SetActive(false);
				Help4.SetActive(false);
				Help5.SetActive(false);
				Help6.SetActive(false);
				Help7.SetActive(false);
				Help8.SetActive(false);
				Help1.SetActive(true);
				Title1.SetActive(true);
				Title2.SetActive(false);
				dem=1;
				break;
			}

			break;
		}
	}
}
