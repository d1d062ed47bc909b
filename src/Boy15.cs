/*
 * Animates a boy and a football together in a 2.5-second loop. Both rigidbodies follow the same
 * animationTime through two separate if-chains. One check after both chains resets the clock, so
 * neither chain resets it on its own. The boy dips, rises and makes a small hop, while the ball
 * drops, comes back up, and then holds still.
 */
using UnityEngine;

public class Boy15 : MonoBehaviour {
	
	float animationTime;
	private Rigidbody2D boyRigidBody;
	private Rigidbody2D footballRigidBody;
	
	void Start () {
		
		
		GameObject boy = transform.Find("boy15").gameObject;
		boyRigidBody = boy.GetComponent<Rigidbody2D> ();
		
		GameObject football = transform.Find("football").gameObject;
		footballRigidBody = football.GetComponent<Rigidbody2D> ();
		
		animationTime = 0f;
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		if (animationTime < 0f) {
			
			boyRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 0.3f) {
			// The boy moves down 0.7 × 0.3 = 0.21, then up 1.169 × 0.2 ≈ 0.234. He then hops 6 ×
			// 0.033 = 0.2 up and 0.2 down.
			Vector2 newPosition = new Vector2(boyRigidBody.position.x, boyRigidBody.position.y - ( 0.7f * Time.fixedDeltaTime));
			boyRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 0.5f) {
			Vector2 newPosition = new Vector2(boyRigidBody.position.x , boyRigidBody.position.y + ( 1.169f * Time.fixedDeltaTime));
			boyRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 0.53333336f) {
			Vector2 newPosition = new Vector2(boyRigidBody.position.x , boyRigidBody.position.y + ( 6f * Time.fixedDeltaTime));
			boyRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 0.56666666f) {
			Vector2 newPosition = new Vector2(boyRigidBody.position.x , boyRigidBody.position.y - ( 6f * Time.fixedDeltaTime));
			boyRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 2.5f) {
			boyRigidBody.velocity = Vector3.zero;
		}
		
		//BALL
		
		if (animationTime < 0f) {
			
			footballRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 0.5f) {
			// The ball moves down 9.44 × 0.5 = 4.72, then up 17.4 × 0.25 = 4.35.
			Vector2 newPosition = new Vector2(footballRigidBody.position.x , footballRigidBody.position.y - ( 9.44f * Time.fixedDeltaTime));
			footballRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 0.75f) {
			Vector2 newPosition = new Vector2(footballRigidBody.position.x , footballRigidBody.position.y + ( 17.4f * Time.fixedDeltaTime));
			footballRigidBody.MovePosition (newPosition);
			
		}
		
		else if (animationTime < 2.5f) {
			footballRigidBody.velocity = Vector3.zero;
		}
		
		// The reset sits after both chains so that both see the same time on each step. On the
		// step that crosses 2.5 seconds, neither chain matches a branch, so nothing moves before
		// the clock goes back to zero.
		if (animationTime >= 2.5) {
			animationTime = 0f;
		}
		
		
	}
}
