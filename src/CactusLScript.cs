/*
 * Moves the object toward negative z every frame and, once it passes z = -50, sends it back to z =
 * 100.
 */
using UnityEngine;

public class CactusLScript : MonoBehaviour {
	public int speed;

	public CactusLScript (){
		speed = 35;}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float transZ = transform.position.z - speed*Time.deltaTime;
		Vector3 p = transform.position;
		p.z = transZ;

		transform.position = p;

		if (transform.position.z >= -50){

		} else {
			ResetPosition();
		}
	}
	
	public void ResetPosition(){
		transform.position = new Vector3 (-30, 1.75f, 100);
		// Zeroes velocity so physics momentum does not carry past the jump back.
		GetComponent<Rigidbody>().velocity = Vector3.zero;
	}
}
