using UnityEngine;

/// <summary>
/// Loads scene 10 on a left click over this object while triggerLvl's Trigger1 reports something
/// inside.
/// </summary>
public class Level35to3 : MonoBehaviour {
	public GameObject triggerLvl;
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseOver(){
		// detect left mouse button click
		if (Input.GetMouseButtonDown(0)){
			if (triggerLvl.GetComponent<Trigger1>().go){
				Application.LoadLevel(10);
			}
		}
	}
}
