/*
 * Switches this object's rigidbody between two fixed positions, spending one second at each.
 * ByTime does this from accumulated fixed time. ByFrame is a frame-count variant that FixedUpdate
 * doesn't call.
 */
using UnityEngine;


public class synctest: MonoBehaviour {		
	
	float animationTime;
	
	private Rigidbody2D animRigidbody;
	
	//testing variables
	int frame;
	
	void Start () {
		
		animRigidbody = gameObject.GetComponent<Rigidbody2D> ();
		
	}
	
	void FixedUpdate () {		
		
		//by default time based animation
		//framesbased animation was created for debug
		ByTime ();
		
	}
	
	void ByTime(){
		
		animationTime += Time.fixedDeltaTime;
		
		if(animationTime < 0f){
			
			
		}else if (animationTime < 1f){

			animRigidbody.position = new Vector2(2.5f, 3.43f);
			
			
		}else if (animationTime < 2f){

			animRigidbody.position = new Vector2(1.88f, 3.43f);
			
		}else{
			// Resetting to one step instead of zero counts the reset step as the first step of the
			// next cycle. That keeps each cycle at two seconds of steps.
			animationTime = Time.fixedDeltaTime;

		}
		
	}
	
	void ByFrame(){
		// Sets the first position at frame 60 and the second at frame 120, then wraps the counter
		// to zero once it passes 120.
		if(frame == 60){
			animRigidbody.position = new Vector2(2.5f, 3.43f);
		}else if (frame == 120){
			animRigidbody.position = new Vector2(1.88f, 3.43f);
		}
		frame++;

		if(frame > 120){
			frame = 0;
		}

		
	}
}
