/*
 * Loops a hand and a ball every two thirds of a second. The hand rigidbody swings clockwise fast
 * and then eases back, while the ball rigidbody rises and falls. Both chains share animationTime,
 * and the clock resets only after both have run.
 */
using UnityEngine;

public class Boy16 : MonoBehaviour {
	
	private float animationTime;
	private Rigidbody2D handRigidBody;
	private Rigidbody2D pingpongRigidBody;
	
	void Start () {
		
		GameObject hand = transform.Find("boy16_hand").gameObject;
		handRigidBody = hand.GetComponent<Rigidbody2D> ();
		
		GameObject pingpong = transform.Find("boy16_pingpong").gameObject;
		pingpongRigidBody = pingpong.GetComponent<Rigidbody2D> ();
		
		animationTime = 0f;
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		if (animationTime < 0f) {
			
		}
		else if (animationTime < 0.11666667f) {
			// The hand turns 149.07 × 0.117 ≈ 17.4 degrees clockwise, then 26.6 × 0.55 ≈ 14.6
			// degrees back.
			handRigidBody.MoveRotation( handRigidBody.rotation -( 149.07f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 0.6666667f) {
			handRigidBody.MoveRotation( handRigidBody.rotation +( 26.6f ) * Time.fixedDeltaTime);
			
		}
		
		//BALL
		if (animationTime < 0f) {
			
			pingpongRigidBody.velocity = Vector3.zero;	
			
		}
		
		else if (animationTime < 0.3f) {
			// The ball goes up 18.6 × 0.3 = 5.58, then down 15.5 × 0.367 ≈ 5.68.
			Vector2 newPosition = new Vector2(pingpongRigidBody.position.x , pingpongRigidBody.position.y + ( 18.6f * Time.fixedDeltaTime));
			pingpongRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 0.6666667f) {
			Vector2 newPosition = new Vector2(pingpongRigidBody.position.x , pingpongRigidBody.position.y - ( 15.5f * Time.fixedDeltaTime));
			pingpongRigidBody.MovePosition (newPosition);
			
		}
		
		else {
			// This branch is reached only on the step where time passes about 0.667, just before
			// the reset below.
			pingpongRigidBody.velocity = Vector3.zero;
		}
		
		if (animationTime >= 0.6666667f) {
			animationTime = 0f;
		}
	}
}
