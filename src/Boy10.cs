/*
 * Moves a holder rigidbody in an 8.4-second loop. It waits four seconds, hops right in two steps,
 * waits until eight seconds, then hops back left in two steps. Each hop dips for 0.3 seconds and
 * rises for 0.1 seconds.
 */
using UnityEngine;

public class Boy10 : MonoBehaviour {
	
	float animationTime;
	private Rigidbody2D positionRigidBody;
	
	void Start () {
		// hole body
		GameObject holder = transform.Find("boy10 holder").gameObject;
		positionRigidBody = holder.GetComponent<Rigidbody2D> ();
		
		
		animationTime = 0f;
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		if (animationTime < 4f) {
			
			positionRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 4.3f) {
			// In the right hop, x gains 2.4 × 0.3 + 2.3 × 0.1 = 0.95. Meanwhile y falls 0.31 × 0.3
			// ≈ 0.093 and then rises 0.9 × 0.1 = 0.09, ending almost level.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x + ( 2.4f * Time.fixedDeltaTime), positionRigidBody.position.y - ( 0.31f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 4.4f) {
			Vector2 newPosition = new Vector2(positionRigidBody.position.x + ( 2.3f * Time.fixedDeltaTime), positionRigidBody.position.y + ( 0.9f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 8f) {
			
			positionRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 8.3f) {			
			// In the return hop, x loses 2.5 × 0.4 = 1.0 over both steps, with the same small dip
			// and rise in y.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x - ( 2.5f * Time.fixedDeltaTime), positionRigidBody.position.y - ( 0.31f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);
			
		}else if (animationTime < 8.4f) {			
			Vector2 newPosition = new Vector2(positionRigidBody.position.x - ( 2.5f * Time.fixedDeltaTime), positionRigidBody.position.y + ( 0.9f * Time.fixedDeltaTime));
			positionRigidBody.MovePosition (newPosition);
			
		}else{
			
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
		
	}
}
