/*
 * Animates two child bodies from one shared timer over a four-second loop: an arm swings one way
 * and back while a balloon drifts down-right and then up-left. Order matters: when the arm block
 * wraps the timer to zero, the balloon block in the same step sees zero and takes its first-leg
 * move.
 */
using UnityEngine;

public class Girl16 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D armRigidBody;
	private Rigidbody2D balloonRigidBody;

	void Start() {
		GameObject arm = transform.Find("girl16_arm").gameObject;
		armRigidBody = arm.GetComponent<Rigidbody2D>();
		GameObject balloon = transform.Find("girl16_balloon").gameObject;
		balloonRigidBody = balloon.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if (animationTime < 0.0f) {			
		} else if (animationTime < 2) {
			// About 12.67 × 2 ≈ 25.3 degrees each way.
			armRigidBody.MoveRotation(armRigidBody.rotation - 12.666626f * Time.fixedDeltaTime);			
		} else if (animationTime < 4) {
			armRigidBody.MoveRotation(armRigidBody.rotation + 12.666626f * Time.fixedDeltaTime);			
		} else {
			animationTime = 0f;
		}

		if(animationTime < 0.0f) {
			balloonRigidBody.velocity = Vector3.zero;
		} else if (animationTime < 2.0f) {
			// Over two seconds the balloon shifts about 0.38 in x and 0.64 in y, then moves back
			// by the same amounts.
			Vector2 position = new Vector2(balloonRigidBody.position.x + 0.18999994f * Time.fixedDeltaTime, balloonRigidBody.position.y - 0.32f * Time.fixedDeltaTime);
			balloonRigidBody.MovePosition(position);
		} else if(animationTime < 4) {
			Vector2 position = new Vector2(balloonRigidBody.position.x - 0.18999994f * Time.fixedDeltaTime, balloonRigidBody.position.y + 0.32f * Time.fixedDeltaTime);
			balloonRigidBody.MovePosition(position);
		} else {
			animationTime = 0f;
			balloonRigidBody.velocity = Vector3.zero;
		}
	}

}
