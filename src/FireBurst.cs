/*
 * Lights a fire effect when the object is clicked: it swaps the music, starts the first emitter
 * and its light, and drops the lantern by speed. Below y 3.2 it starts the other three emitters.
 * The click sets showTut, Update counts frames while it is set, and OnGUI draws a warning label
 * until the count passes 150.
 */
using UnityEngine;

public class FireBurst : MonoBehaviour {
 	public ParticleEmitter theEmitter;
	public ParticleEmitter secondEmitter;
	public ParticleEmitter thirdEmitter;
	public ParticleEmitter fourthEmitter;
	public bool isEmitting = true;
    public bool IsLightOn;
    public GameObject lantern;
	public int speed = 5;
    public int timer;
    public bool showTut;
    public int fontSize = 35;
    public Font font;
    public AudioSource glass;
    public AudioSource musicOne;
    public AudioSource musicTwo;
    public AudioSource fireSound;



    /// <summary>
    /// Everything starts dark so that nothing burns or glows until the first click.
    /// </summary>
    public virtual  void Start() {
		theEmitter.emit = false;
		secondEmitter.emit = false;
		thirdEmitter.emit = false;
		fourthEmitter.emit = false;
        theEmitter.GetComponent<Light>().enabled = false;
        secondEmitter.GetComponent<Light>().enabled = false;
    }

    public virtual void Update() {
        if (showTut) {
            timer++;
        }
        // The timer counts frames, not seconds, so how long the label stays depends on frame rate.
        if (timer > 150) {
            showTut = false;
        }
    }

	public virtual void OnMouseOver() {
		if (Input.GetMouseButtonDown(0)) {
            musicOne.Stop();
            glass.Play();
            musicTwo.PlayDelayed(0.5f);
            fireSound.Play();
			isEmitting = true;
			theEmitter.emit = true;
            theEmitter.GetComponent<Light>().enabled = true;
            IsLightOn = true;
			Vector3 position = lantern.transform.position;
			// With speed 5, a lantern at y 10 goes to 5 on one click and 0 on the next, which
			// passes the 3.2 check.
			position.y = position.y - speed;
			lantern.transform.position = position;


			if (lantern.transform.position.y < 3.2f) {
				secondEmitter.emit = true;
				thirdEmitter.emit = true;
				fourthEmitter.emit = true;
				secondEmitter.GetComponent<Light>().enabled = true;
			}
            


            showTut = true;
		}
	}

    public virtual void OnGUI () {
        if (showTut) {
            GUI.color = Color.magenta;
            GUI.skin.label.fontSize = fontSize;
            GUI.skin.label.font = font;
            GUIStyle style = GUI.skin.GetStyle("Label");
            style.alignment = TextAnchor.UpperCenter;
            // Subtracting half the 400 width from the screen center centers the label
            // horizontally.
            GUI.Label(new Rect(Screen.width / 2 - 200, Screen.height / 2 - 25, 400, 200), "Avoid the Fire and Traps!", style);
        }
    } 
}
