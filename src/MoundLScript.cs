using UnityEngine;

/// <summary>
/// Same 150-unit loop as the cactus, at speed 35, but with no Rigidbody reset.
/// </summary>
public class MoundLScript : MonoBehaviour {
	public int speed;

	public MoundLScript (){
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
		transform.position = new Vector3 (-15, 2.25f, 100);
	}
}
