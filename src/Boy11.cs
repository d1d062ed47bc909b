/*
 * Loops a head tilt on a child rigidbody about every 4.33 seconds. After a short pause it turns
 * clockwise at 8 degrees per second for two seconds (16 degrees). It then holds briefly and turns
 * back 16 degrees at the same rate.
 */
using UnityEngine;

public class Boy11 : MonoBehaviour {
	
	private float animationTime;
	private Rigidbody2D rigidBody;
	
	void Start () {
		Transform headTransform = transform.Find("boy11_head");
		GameObject head = headTransform.gameObject;
		rigidBody = head.GetComponent<Rigidbody2D> ();
		
		
		animationTime = 0f;
		
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		
		if (animationTime < 0.16666667f){
			
		}
		else if (animationTime < 2.1666667f ){
			
			rigidBody.MoveRotation( rigidBody.rotation -( 8 ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.3333333f ){
			
		}
		else if (animationTime < 4.3333335f ){
			
			
			rigidBody.MoveRotation( rigidBody.rotation +( 8 ) * Time.fixedDeltaTime);
			
			
		}else{
			
			animationTime = 0f;
		}
		
	}
}
