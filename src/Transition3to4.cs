using UnityEngine;

public class Transition3to4 : MonoBehaviour {
	public int timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// 125 frames, about 2 s at 60 fps, before scene 5 loads.
		timer += 1;

		if (timer > 125){
			Application.LoadLevel(5);
		}
	}
}
