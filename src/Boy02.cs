/*
 * Drives a holder rigidbody through a four-second vertical loop. It is still for one second, rises
 * quickly, drops a little, and pauses until 2.5 seconds. It then sinks slowly until 4 seconds, and
 * the clock resets.
 */
using UnityEngine;


public class Boy02 : MonoBehaviour {

	float animationTime;

	private Rigidbody2D positionRigidbody;

	void Start () {
		
		positionRigidbody = transform.Find("boy02_holder").GetComponent<Rigidbody2D>();
		animationTime = 0f;
		
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		
		
		if(animationTime < 1f){
			
			// Keeping velocity at zero holds the body still between scripted moves.
			positionRigidbody.velocity = Vector3.zero;
		}
		else if (animationTime < 1.35f ){
			
			Vector2 newPosition = new Vector2(positionRigidbody.position.x, positionRigidbody.position.y + (6.03f * Time.fixedDeltaTime));
			positionRigidbody.MovePosition (newPosition);
			
		}
		else if (animationTime < 1.4166666f ){
			
			Vector2 newPosition = new Vector2(positionRigidbody.position.x, positionRigidbody.position.y - (3f * Time.fixedDeltaTime));
			positionRigidbody.MovePosition (newPosition);
			
		}

		else if (animationTime < 2.5f ){			
					
			positionRigidbody.velocity = Vector3.zero;
		}
		else if (animationTime < 4f ){
			
			// The rise of 6.03 × 0.35 ≈ 2.11 and the drop of 3 × 0.067 ≈ 0.2 leave it about 1.91
			// up. This descent of 1.2467 × 1.5 ≈ 1.87 brings it back near the start.
			Vector2 newPosition = new Vector2(positionRigidbody.position.x, positionRigidbody.position.y - (1.2466666f * Time.fixedDeltaTime));
			positionRigidbody.MovePosition (newPosition);
			
		}else{
			
			animationTime = 0f;
			positionRigidbody.velocity = Vector3.zero;
		}
		
		
	}
}
