/*
 * Wiggles a child Rigidbody2D on a three-second loop: five tenth-second jitters, a one-second
 * lean, five more jitters, then a one-second lean back. Each branch passes the current rotation
 * plus rate × fixedDeltaTime to MoveRotation, so the net turn is the sum of rate × duration over
 * the phases.
 */
using UnityEngine;

public class Girl20 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D rotationRigidBody;

	void Start() {
		GameObject holder = transform.Find("girl20_body").gameObject;
		rotationRigidBody = holder.GetComponent<Rigidbody2D>();
		animationTime = 0f;
	}

	void FixedUpdate() {
		animationTime = animationTime + Time.fixedDeltaTime;
		if(animationTime < 0.0f) {
		} else if (animationTime < 0.1f) {
			// The first five jitters net +0.8 degrees: three at +8 × 0.1 and two at −8 × 0.1.
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 0.2f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 0.3f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 0.4f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 0.5f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1.5f) {
			// The lean turns −22 degrees, the later jitters net −0.8 and the lean back adds 22.27,
			// so the branch totals sum to about +0.27 degrees per cycle.
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 22.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1.6f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1.7f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1.8f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 1.9f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 2) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 8.0f * Time.fixedDeltaTime);
		} else if (animationTime < 3.0f) {
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 22.27f * Time.fixedDeltaTime);
		} else {
			animationTime = 0f;
		}
	}

}
