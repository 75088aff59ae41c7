using UnityEngine;

public class RockTheBoat : MonoBehaviour {
	public int timer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer += 1;
		Debug.Log(timer);

		// From frame 101 on, Rock runs every frame.
		if (timer > 100){
		Rock();
		}
	}

		public void Rock(){
		float rotZ = transform.rotation.z - 0.01f;
		Quaternion q = transform.rotation;
		q.z =rotZ ;

		transform.rotation = q;
		}
	}
