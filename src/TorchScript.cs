/*
 * Keeps the torch particles and the held-torch and hand models hidden until the ground torch is
 * clicked. From then on, every frame, it hides the ground torch, shows the held torch and hand,
 * and turns all four emitters on.
 */
using UnityEngine;

public class TorchScript : MonoBehaviour {
    public GameObject torchGround;
	public ParticleSystem fireEmitter;
	public bool isFireEmitting;
	public ParticleSystem smokeEmitter;
	public bool isSmokeEmitting;
	public ParticleSystem sparksEmitter;
	public bool isSparksEmitting;
	public ParticleSystem glowEmitter;
	public bool isGlowEmitting;
	public bool IsLightOn;
	public GameObject torchHand;
	public GameObject hand;
	public bool inHand;

	public TorchScript(){
		isFireEmitting = true;
		isSmokeEmitting = true;
		isSparksEmitting = true;
		isGlowEmitting = true;
	}


	// Use this for initialization
	void Start () {
		fireEmitter.enableEmission = false;
		smokeEmitter.enableEmission = false;
		glowEmitter.enableEmission = false;
		sparksEmitter.enableEmission = false;
		torchHand.GetComponent<Renderer>().enabled = false;
		hand.GetComponent<Renderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		// TorchGround.isClick never resets, so once the torch is clicked this branch runs on every
		// later frame and inHand stays true.
		if (torchGround.GetComponent<TorchGround>().isClick){
			torchGround.GetComponent<Renderer>().enabled = false;
			torchHand.GetComponent<Renderer>().enabled = true;
			hand.GetComponent<Renderer>().enabled = true;
			fireEmitter.enableEmission = true;
			smokeEmitter.enableEmission = true;
			glowEmitter.enableEmission = true;
			sparksEmitter.enableEmission = true;
			inHand = true;
		}
	}
	void OnMouseOver() {
	}
}
