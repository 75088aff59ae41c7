using UnityEngine;

/// <summary>
/// Each left click over this object plays metalSound, restarting it if it is already playing.
/// </summary>
public class MetalCling : MonoBehaviour {
	public AudioSource metalSound;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseOver(){
		if (Input.GetMouseButtonDown(0)){
			metalSound.Play();
		}
	}
}
