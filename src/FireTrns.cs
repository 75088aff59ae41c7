/*
 * Turns on seven pairs of particle emitters one pair at a time on a fixed frame schedule, and
 * stretches the fire box along local z each time a new pair starts. Start switches all fourteen
 * emitters off. Update counts frames and raises isFire for a single frame at 500, 1000, 1400,
 * 1800, 2100, 2400 and 3000.
 */
using UnityEngine;

public class FireTrns : MonoBehaviour {
	public ParticleEmitter oC1;
	public ParticleEmitter iC1;
	public ParticleEmitter oC2;
	public ParticleEmitter iC2;
	public ParticleEmitter oC3;
	public ParticleEmitter iC3;
	public ParticleEmitter oC4;
	public ParticleEmitter iC4;
	public ParticleEmitter oC5;
	public ParticleEmitter iC5;
	public ParticleEmitter oC6;
	public ParticleEmitter iC6;
	public ParticleEmitter oC7;
	public ParticleEmitter iC7;
	public int timer;
	public GameObject fireBox;
	public bool isFire;
	// Use this for initialization
	void Start () {
		// this is here so you don't have to set emit for each particle in the editor
		oC1.emit = false;
		iC1.emit = false;

		oC2.emit = false;
		iC2.emit = false;

		oC3.emit = false;
		iC3.emit = false;

		oC4.emit = false;
		iC4.emit = false;

		oC5.emit = false;
		iC5.emit = false;

		oC6.emit = false;
		iC6.emit = false;

		oC7.emit = false;
		iC7.emit = false;
		
	}
	
	// Update is called once per frame
	void Update () {

		timer += 1;
		// Each equality check comes after the greater-than blocks of earlier stages, so their
		// resets to false cannot cancel it within the same frame.
		if (timer == 500) {
			isFire = true;
		}
		if (timer > 500){
			oC1.emit = true;
			iC1.emit = true;
			isFire = false;
		}

		if (timer == 1000) {
			isFire = true;
		}
		if (timer > 1000){
			oC2.emit = true;
			iC2.emit = true;
			isFire = false;
		}

		if (timer == 1400) {
			isFire = true;
		}
		if (timer > 1400){
			oC3.emit = true;
			iC3.emit = true;
			isFire = false;
		}

		if (timer == 1800) {
			isFire = true;
		}
		if (timer > 1800){
			oC4.emit = true;
			iC4.emit = true;
			isFire = false;
		}

		if (timer == 2100) {
			isFire = true;
		}
		if (timer > 2100){
			oC5.emit = true;
			iC5.emit = true;
			isFire = false;
		}

		if (timer == 2400) {
			isFire = true;
		}
		if (timer > 2400){
			oC6.emit = true;
			iC6.emit = true;
			isFire = false;
		}

		if (timer == 3000) {
			isFire = true;
		}
		if (timer > 3000){
			oC7.emit = true;
			iC7.emit = true;
			isFire = false;
		}

		if (isFire == true) {
			isFire = false;
			// Growth adds up: after all seven stages the z scale has grown by 31.5.
			fireBox.transform.localScale += new Vector3(0, 0, 4.5f);
		}
	}
}
