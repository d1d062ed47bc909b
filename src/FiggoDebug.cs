/*
 * Sets this object's rigidbody velocity directly from the horizontal and vertical input axes, each
 * scaled by ten.
 */
using UnityEngine;

public class FiggoDebug : MonoBehaviour {

	public float force;
	
	void FixedUpdate () {
		
		float horizontal = Input.GetAxis ("Horizontal") ;
		float vertical = Input.GetAxis ("Vertical") ;
		
		GetComponent<Rigidbody2D>().velocity = new Vector2(horizontal * 10, vertical * 10);
		
	}
}
