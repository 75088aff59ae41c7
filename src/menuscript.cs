using UnityEngine;

/// <summary>
/// Each method loads the scene whose build index it names in its body.
/// </summary>
public class menuscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Level1(){
		Application.LoadLevel(0);
	}
	void Level2(){
		Application.LoadLevel(1);
	}
	void Level3(){
		Application.LoadLevel(2);
	}
	void Level4(){
		Application.LoadLevel(3);
	}



}
