/*
 * Moves a child rigidbody in a 2.5-second loop. It holds for about 1.67 seconds, rises in two
 * short steps, then drops back down before the clock resets.
 */
using UnityEngine;

public class Boy13 : MonoBehaviour {

	float animationTime;
	private Rigidbody2D positionRigidBody;
	
	void Start () {
		

		GameObject holder = transform.Find("boy13").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D> ();
		
		
		animationTime = 0f;
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		if (animationTime < 1.6666666f) {
			
			positionRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 2f) {
			// The first rise covers a third of a second: x changes by −0.18 × 0.333 = −0.06 and y
			// by 1.03 × 0.333 ≈ 0.343.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x - ( 0.17999998f * Time.fixedDeltaTime), positionRigidBody.position.y + ( 1.03f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 2.1666667f) {
			// The second rise covers a sixth of a second: x changes by +0.06, undoing the sideways
			// shift, and y by about 0.167.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x + ( 0.3599998f * Time.fixedDeltaTime), positionRigidBody.position.y + ( 1f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 2.5f) {
			// The drop is 1.5 × 0.333 ≈ 0.5, which cancels the combined rise of about 0.51.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x, positionRigidBody.position.y - ( 1.5000004f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);	
			
		}else{
			
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
		
	}
}
