using UnityEngine;

/// <summary>
/// Tints red on hover and never resets the tint. isClick latches true on the first
/// left click.
/// </summary>
public class TorchGround : MonoBehaviour {
	public bool isClick;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseOver() {
		GetComponent<Renderer>().material.color = Color.red;
		
		if (Input.GetMouseButtonDown(0)){
			isClick = true;
		}
	}
}
