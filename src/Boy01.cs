/*
 * Rotates a child head rigidbody in a loop: a slow clockwise tilt for 2.88 seconds, then a quick
 * swing back for 0.12 seconds, then a reset of the clock.
 */
using UnityEngine;

public class Boy01 : MonoBehaviour {

	private float animationTime;
	private Rigidbody2D headRigidbody;

	void Start () {
		
		GameObject headGameObject = transform.Find("boy01_head").gameObject;
		headRigidbody = headGameObject.GetComponent<Rigidbody2D> ();
		
		animationTime = 0f;
		
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		
		if(animationTime < 2.88f){
			
			headRigidbody.MoveRotation(headRigidbody.rotation - 4.16f * Time.fixedDeltaTime);
		}
		else if(animationTime < 3f ){
			
			// The swing back is 99.5 × 0.12 ≈ 11.9 degrees, against 4.16 × 2.88 ≈ 12.0 degrees
			// out, so the head ends close to where it started.
			headRigidbody.MoveRotation(headRigidbody.rotation + 99.5f * Time.fixedDeltaTime);
		}
		else{
			
			animationTime = 0f;
		}
		
	}
}
