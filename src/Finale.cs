/*
 * Runs the ending sequence: a left click on this object starts moving the train toward negative z,
 * swaps the music and starts a frame counter. Update maps the counter to four successive caption
 * flags, and OnGUI draws whichever flag is set as a centered magenta label. Once the counter
 * passes 1300, scene index 12 is loaded.
 */
using UnityEngine;

public class Finale : MonoBehaviour {
	public bool isClick;
	public AudioSource fin;
	public AudioSource intense;
	public GameObject train;
	public int speed;
	public int fontSize;
	public Font font;
	public int timer;
	public bool showTut1;
	public bool showTut2;
	public bool showTut3;
	public bool showTut4;

	public Finale(){
		speed = 5;
		fontSize = 35;
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (isClick == true) {
			float transZ =train.transform.position.z - speed*Time.deltaTime;
			Vector3 p = train.transform.position;
			p.z = transZ;
			train.transform.position = p;
			// Counts frames, not seconds, so caption timing follows frame rate; at 60 fps, 1300
			// frames is about 22 seconds.
			timer += 1;
		}

		print (timer);
		// Each caption shows for 200 frames with a 50-frame gap: timer 201 to 400 shows the first,
		// 451 to 650 the second.
		if (timer > 200) {
			showTut1 = true;
		}
		if (timer > 400) {
			showTut1 = false;
		}
		if (timer > 450) {
			showTut2 = true;
		}
		if (timer > 650) {
			showTut2 = false;
		}
		if (timer > 700) {
			showTut3 = true;
		}
		if (timer > 900) {
			showTut3 = false;
		}
		if (timer > 950) {
			showTut4 = true;
		}
		if (timer > 1150) {
			showTut4 = false;
		}

		if (timer > 1300) {
			Application.LoadLevel(12);
		}
	}

	void OnMouseOver() {
		if (Input.GetMouseButtonDown(0)) {
			isClick = true;
			fin.Play();
			intense.Stop();
		}
	}

	void OnGUI(){
		GUIStyle centerText;

		if (showTut1) {
			GUI.color = Color.magenta;
			GUI.skin.label.fontSize = fontSize;
			GUI.skin.label.font = font;
			// GetStyle returns the skin's shared label style, so setting its alignment here also
			// affects other labels drawn with this skin.
			centerText = GUI.skin.GetStyle("Label");
			centerText.alignment = TextAnchor.UpperCenter;	
			GUI.Label(new Rect(((Screen.width/2)-200), ((Screen.height/2) -25), 400, 200), "Designed by Alex MoRgan", centerText);}
		if (showTut2) {
			GUI.color = Color.magenta;
			GUI.skin.label.fontSize = fontSize;
			GUI.skin.label.font = font;
			centerText = GUI.skin.GetStyle("Label");
			centerText.alignment = TextAnchor.UpperCenter;	
			GUI.Label(new Rect(((Screen.width/2)-200), ((Screen.height/2) -25), 400, 200), "ProgRammed by Sam KelleR", centerText);}		
		if (showTut3) {
			GUI.color = Color.magenta;
			GUI.skin.label.fontSize = fontSize;
			GUI.skin.label.font = font;
			centerText = GUI.skin.GetStyle("Label");
			centerText.alignment = TextAnchor.UpperCenter;	
			GUI.Label(new Rect(((Screen.width/2)-200), ((Screen.height/2) -25), 400, 200), "PRoduced by NoRthwind Studio", centerText);}
		if (showTut4) {
			GUI.color = Color.magenta;
			GUI.skin.label.fontSize = fontSize;
			GUI.skin.label.font = font;
			centerText = GUI.skin.GetStyle("Label");
			centerText.alignment = TextAnchor.UpperCenter;	
			GUI.Label(new Rect(((Screen.width/2)-200), ((Screen.height/2) -25), 400, 200), "ThanK You for plaYing", centerText);}
	}
}
