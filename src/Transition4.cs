using UnityEngine;

public class Transition4 : MonoBehaviour {
	public int timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer += 1;

		// 125 frames, about 2 s at 60 fps, before scene 0 loads.
		if (timer > 125){
			Application.LoadLevel(0);
		}
	}
}
