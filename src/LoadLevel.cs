using UnityEngine;

/// <summary>
/// Scene numbers are positions in the build settings scene list.
/// </summary>
public class LoadLevel : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		
	}

	void Menu (){
		Application.LoadLevel(0);
	}

	void Level1 (){
		Application.LoadLevel(1);
	}
	void Controls () {
		Application.LoadLevel(2);
	}
}
