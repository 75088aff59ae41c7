/*
 * On a left click over this object, sets isKeyOn, which Level3to4 checks before loading its scene,
 * and hides the four key models.
 */
using UnityEngine;

public class Unlock : MonoBehaviour {
	public bool isKeyOn;
	public GameObject key1;
	public GameObject key2;
	public GameObject key3;
	public GameObject key4;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseOver(){
		if (Input.GetMouseButtonDown(0)){
		isKeyOn = true;
			key1.GetComponent<Renderer>().enabled = false;
			key2.GetComponent<Renderer>().enabled = false;
			key3.GetComponent<Renderer>().enabled = false;
			key4.GetComponent<Renderer>().enabled = false;
		}
	}
}
