using UnityEngine;

public class Transition35to3 : MonoBehaviour {
	public int timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counts frames, so 125 frames is about 2 s at 60 fps before scene 4 loads.
		timer += 1;

		if (timer > 125){
			Application.LoadLevel(4);
		}
	}
}
