/*
 * Pressing V flips this collider between solid and trigger, printing "Open" when it becomes
 * passable and "Locked" when it is solid.
 */
using UnityEngine;

public class ToggleIsTrigger : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown("v")){
		ToggleTrigger();
		}
	}
	public void ToggleTrigger (){
		if (GetComponent<Collider>().isTrigger == false){
		GetComponent<Collider>().isTrigger = true;
			print ("Open");
		}else{
			GetComponent<Collider>().isTrigger = false;
			print ("Locked");
		}
	}
}
