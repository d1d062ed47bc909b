/*
 * Tilts a child head Rigidbody2D at 6 degrees per second one way for two seconds and back for two
 * seconds, about 12 degrees each way, looping every four seconds.
 */
using UnityEngine;

public class Girl02 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D rigidBody;

	void Start() {
		GameObject head = transform.Find("girl02_head").gameObject;
		rigidBody = head.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {
		} else if (animationTime < 2.0f) {
			rigidBody.MoveRotation(rigidBody.rotation - 6.0f * Time.fixedDeltaTime);
		} else if (animationTime < 4.0f) {
			rigidBody.MoveRotation(rigidBody.rotation + 6.0f * Time.fixedDeltaTime);
		} else {
			animationTime = 0f;
		}
	}

}
