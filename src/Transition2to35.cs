using UnityEngine;

public class Transition2to35 : MonoBehaviour {
	public int timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counts frames, not seconds, so the delay depends on frame rate: 125 frames is about 2 s
		// at 60 fps.
		timer += 1;

		if (timer > 125){
			Application.LoadLevel(9);
		}
	}
}
