/*
 * Moves this object's rigidbody right at one unit per second on every physics step, with no limit
 * and no reversal.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour {

	private Rigidbody2D positionRigidBody;

	// Use this for initialization
	void Start () {

		positionRigidBody = gameObject.GetComponent<Rigidbody2D> ();


	}
	
	void FixedUpdate () {
	
		Vector2 newPosition = new Vector2(positionRigidBody.position.x + (1f * Time.fixedDeltaTime), positionRigidBody.position.y);
		positionRigidBody.MovePosition (newPosition);

	}
}
