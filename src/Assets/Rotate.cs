/*
 * Spins its object about the downward axis at speed degrees per second while isEnabled holds.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	
	public bool isEnabled;
	public float speed = 10;
	
	void Update() {
		if (isEnabled) {
			transform.Rotate(Vector3.down * Time.deltaTime * speed);    
		}
	}
	
	public void SetRotation(bool opt){
		isEnabled = opt;
	}
}
