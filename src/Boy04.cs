/*
 * Rocks a child head rigidbody at 15 degrees per second, clockwise for two seconds and back for
 * two. That makes 30 degrees each way, so it returns to its start before the loop restarts.
 */
using UnityEngine;

public class Boy04 : MonoBehaviour {
	
	float animationTime;
	
	// Object for animation
	GameObject head;
	
	void Start () {
		
		Transform headTransform = transform.Find("boy04_head");
		head = headTransform.gameObject;
		animationTime = 0f;
		
	}
	
	void FixedUpdate () {
		
		Rigidbody2D headRigidbody = head.GetComponent<Rigidbody2D> ();
		
		animationTime += Time.fixedDeltaTime;
		
		if(animationTime < 2){
			
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 15 * Time.fixedDeltaTime));
		}
		else if (animationTime < 4 ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 15 * Time.fixedDeltaTime));
			
		}else{
			
			animationTime = 0f;
		}
		
	}
}
