/*
 * Loops a head nod on a child rigidbody every 4.5 seconds. It idles until about 2.17 seconds,
 * tilts clockwise for half a second, swings back for a third of a second, and then idles.
 */
using UnityEngine;

public class Boy08 : MonoBehaviour {
	
	private float animationTime;
	
	// Object for animation
	private Rigidbody2D headRigidbody;
	
	void Start () {
		Transform headTransform = transform.Find("boy08_head1");
		GameObject head = headTransform.gameObject;
		headRigidbody = head.GetComponent<Rigidbody2D> ();
		
		
		animationTime = 0f;
		
	}
	
	void FixedUpdate () {

		
		animationTime += Time.fixedDeltaTime;
		
		if (animationTime < 0){
			
		}
		else if (animationTime < 2.1666667f ){
			
		}
		else if (animationTime < 2.6666667f ){
			
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 12f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3f ){
			
			// 12 × 0.5 = 6 degrees out and 18 × 0.333 ≈ 6 degrees back, so the head returns to its
			// starting angle.
			headRigidbody.MoveRotation( headRigidbody.rotation +( 18.000004f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 4.5f ){
			
		}
		else{
			
			animationTime = 0f;
		}
		
	}
}
