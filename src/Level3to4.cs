/*
 * Loads scene 8 when this object is clicked while the trigger reports the player inside and the
 * key is held. Without the key, the same click shows a message instead.
 */
using UnityEngine;

public class Level3to4 : MonoBehaviour {
	public GameObject key;
	public GameObject triggerLvl;
	public bool showTut1;
	public int fontSize;
	public Font font;

	// Use this for initialization
	public Level3to4(){
		fontSize = 35;
	}
	// Update is called once per frame
	void Update () {
		// Hides the message as soon as the player leaves the trigger.
		if (triggerLvl.GetComponent<Trigger1>().go == false) {
			showTut1 = false;
				}
	}

	void OnMouseOver(){
		// detect left mouse button click
		if (Input.GetMouseButtonDown(0)){
			if (key.GetComponent<Unlock>().isKeyOn){
				if (triggerLvl.GetComponent<Trigger1>().go){
			Application.LoadLevel(8);
				}
			} else if (!key.GetComponent<Unlock>().isKeyOn){
					if (triggerLvl.GetComponent<Trigger1>().go){
						showTut1 = true;
					}
				}
			}
		}
	void OnGUI(){
		if (showTut1) {
			GUI.color = Color.magenta;
			GUI.skin.label.fontSize = fontSize;
			GUI.skin.label.font = font;
			GUI.Label(new Rect(1000, 600, 400, 200), "A Key Is Needed");
		}
	}
}
