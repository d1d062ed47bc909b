/*
 * Turns this object's rotation speed into a horizontal push on the bodies touching it.
 */
using UnityEngine;

public class SurfaceVelocity : MonoBehaviour {

	private Vector2 velocity;
	private float prevAngle;

	// Use this for initialization
	void Start () {
		prevAngle = getAngle();
		velocity = Vector2.zero;
	}

	void FixedUpdate () {

		float thisAngle = getAngle();
		float diff = thisAngle - prevAngle;
		
		// Undoes the 360-degree wrap: a turn from 359 to 1 gives -358, which is corrected to +2.
		if( diff > 300f ) {
			diff -= 360f;
		} else if( diff < -300f ) {
			diff += 360f;
		}
		
		prevAngle = thisAngle;
		velocity.x = diff;
	}
	
	public Vector2 getVelocity() {
		// The value is negated, scaled by 4 and added to each touching body's velocity on every
		// physics step of contact.
		return -velocity * 4f;
	}

	public void OnCollisionStay2D(Collision2D coll)  {
		coll.gameObject.GetComponent<Rigidbody2D>().velocity += getVelocity();
	}
	
	private float getAngle()
	{
		return GetComponent<Transform> ().eulerAngles.z;
	}
}
