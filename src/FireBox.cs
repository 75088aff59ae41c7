using UnityEngine;

/// <summary>
/// Same enter/exit flag as Trigger1, and it logs each change.
/// </summary>
public class FireBox : MonoBehaviour {
	public bool go;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(){
		go = true;
		print("in");
	}
	void OnTriggerExit(){
		go = false;
		print ("out");
	}
	void OnTriggerStay(){
	}
}
