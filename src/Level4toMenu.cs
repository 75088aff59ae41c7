using UnityEngine;

/// <summary>
/// Loads scene 7 on a left click over this object, but only while the Trigger1 on triggerLvl
/// reports something inside it.
/// </summary>
public class Level4toMenu : MonoBehaviour {
	public GameObject triggerLvl;
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseOver(){
		// detect left mouse button click
		if (Input.GetMouseButtonDown(0)){
			// triggerLvl must carry a Trigger1 component.
			if (triggerLvl.GetComponent<Trigger1>().go){
				Application.LoadLevel(7);
			}
		}
	}
}
