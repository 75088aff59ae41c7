using UnityEngine;

/// <summary>
/// go is true from the last enter until the next exit. With two bodies inside, the first one to
/// leave sets it false.
/// </summary>
public class Trigger1 : MonoBehaviour {
	public bool go;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(){
		go = true;
	}
	void OnTriggerExit(){
		go = false;
	}
}
