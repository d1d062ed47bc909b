/*
 * Plays a head shake on a child rigidbody in a loop of about seven seconds. The head is idle for
 * two seconds, makes a burst of short alternating rotations until 3.5 seconds, then idles until
 * about 6.98 seconds before the reset. The bands are tested in increasing order, so each test only
 * needs its upper bound.
 */
using UnityEngine;

public class Boy05 : MonoBehaviour {
	
	private float animationTime;
	
	// Object for animation
	private GameObject head;
	
	void Start () {
		Transform headTransform = transform.Find("boy05_head1");
		head = headTransform.gameObject;
		animationTime = 0f;
		
	}
	
	void FixedUpdate () {
		
		// The Rigidbody2D is fetched from the cached head on every physics step instead of being
		// stored.
		Rigidbody2D headRigidbody = head.GetComponent<Rigidbody2D> ();
		
		animationTime += Time.fixedDeltaTime;
		
		// This empty branch leaves the head untouched for the first two seconds.
		if (animationTime < 2){
			
		}
		
		else if (animationTime < 2.0666666f ){
			
			// The opening bands differ from the rest. 27.84 × 0.067 gives about 1.86 degrees, then
			// −21.5 × 0.1 gives about −2.15 degrees, before the regular swings begin.
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27.84f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.1666667f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 21.5f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.25f ){
			
			// From here the bands alternate every twelfth of a second: +27 gives about 2.25
			// degrees and −24 about 2 degrees, across eight such pairs up to 3.5 seconds.
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.3333333f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.4166667f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.5f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.5833333f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.6666667f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.75f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.8333333f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 2.9166667f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3.0833333f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3.1666667f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3.25f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3.3333333f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3.4166667f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation +( 27f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 3.5f ){
			
			headRigidbody.MoveRotation( headRigidbody.rotation -( 24f ) * Time.fixedDeltaTime);
			
		}
		else if (animationTime < 6.983333f ){
			
		}
		else{
			// Setting the clock to zero drops any overshoot of the step that crossed the limit.
			// This step itself moves nothing, so each loop runs slightly past 6.98 seconds.
			animationTime = 0f;
		}
		
	}
}
