/*
 * Fades a full-screen GUITexture to clear at scene start, then disables it. Each EndScene call
 * moves one step toward black, and scene 2 loads once alpha reaches 0.95.
 */
using UnityEngine;

public class ScreenFader : MonoBehaviour {
	public float fadeSpeed = 1.5f;
	private bool sceneStarting = true;
	public void Awake ()
	{	GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
		
	}

	// Update is called once per frame
	public void Update () {
		if (sceneStarting){
			StartScene();
		}
	}

	/// <summary>
	/// Lerp covers only a fraction of the remaining gap per frame, so alpha approaches zero without
	/// reaching it; this is why StartScene cuts off at 0.05.
	/// </summary>
	public void FadeToClear(){
		//lerp the color of the texture between itself and transparent
		GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.clear, fadeSpeed * Time.deltaTime);
	}

	public void FadeToBlack(){
		GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.black, fadeSpeed * Time.deltaTime);
	}

	public void StartScene() {
		FadeToClear();
		if (GetComponent<GUITexture>().color.a <= 0.05f){
			//Turn the guitexture to clear
			GetComponent<GUITexture>().color = Color.clear;
			GetComponent<GUITexture>().enabled = false;
			sceneStarting = false;
		}
	}

	public void EndScene() {
		GetComponent<GUITexture>().enabled = true;
		FadeToBlack();
		if (GetComponent<GUITexture>().color.a >= 0.95f){
			Application.LoadLevel(2);
		}
	}
}
