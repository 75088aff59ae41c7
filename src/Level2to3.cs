/*
 * Loads scene 7 on a left click, but only once the Trigger1 component on triggerLvl has go set.
 */
using UnityEngine;

public class Level2to3 : MonoBehaviour {
 	public GameObject triggerLvl;

    public virtual  void Update() {
		
    }

	public virtual void OnMouseOver() {
        if (Input.GetMouseButtonDown(0) && triggerLvl.GetComponent<Trigger1>().go) {
			Application.LoadLevel(7);
		}
	}
}
