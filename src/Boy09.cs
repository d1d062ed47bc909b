/*
 * Slides a body right, holds it, then slides it back, while fading a flash sprite in and out and
 * fading a second sprite away. FixedUpdate advances animationTime and moves the body rigidbody.
 * Update reads the same animationTime to set sprite alpha, so the fades step once per rendered
 * frame while movement steps once per physics tick.
 */
using UnityEngine;

public class Boy09 : MonoBehaviour {
	
	float animationTime;
	private Rigidbody2D positionRigidBody;
	private SpriteRenderer flushRenderer;
	private SpriteRenderer airRenderer;
	
	void Start () {
		// hole body
		Transform bodyTransform = transform.Find("boy09_body");
		GameObject body = bodyTransform.gameObject;
		positionRigidBody = body.GetComponent<Rigidbody2D> ();
		
		//flash on body
		Transform flushTransform = bodyTransform.Find("boy09_flash");
		GameObject flushSprite = flushTransform.gameObject;
		flushRenderer = flushSprite.GetComponent<SpriteRenderer> ();
		// Start hides the flash so it is invisible before the first slide.
		Color flushColour = flushRenderer.material.color;
		flushColour.a = 0f;
		flushRenderer.material.color = flushColour;
		
		//wing group
		Transform airTransform = bodyTransform.Find("boy09_air1");
		GameObject airObject = airTransform.gameObject;
		airRenderer = airObject.GetComponent<SpriteRenderer> ();
		
		animationTime = 0f;
	}
	
	void FixedUpdate () {
		
		animationTime += Time.fixedDeltaTime;
		if (animationTime < 0f) {
			
			positionRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 1.5833334f) {
			positionRigidBody.velocity = Vector3.zero;		
		}
		else if (animationTime < 2.25f) {
			// Over 2.25 − 1.583 ≈ 0.667 seconds this moves 1.5 × 0.667 ≈ 1.0 unit right.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x + ( 1.5f * Time.fixedDeltaTime), positionRigidBody.position.y);
			positionRigidBody.MovePosition (newPosition);
			
		}
		else if (animationTime < 2.75f) {
			
			positionRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 4.5f ) {
			
			positionRigidBody.velocity = Vector3.zero;
		}
		else if (animationTime < 4.8333335f) {
			// Over about 0.333 seconds this moves 3.095 × 0.333 ≈ 1.03 units back left.
			Vector2 newPosition = new Vector2(positionRigidBody.position.x - ( 3.095f * Time.fixedDeltaTime), positionRigidBody.position.y);
			positionRigidBody.MovePosition (newPosition);
			
		}else{
			
			animationTime = 0f;
			positionRigidBody.velocity = Vector3.zero;
		}
		
	}
	
	public void Update(){
		
		// Colours are read before the branches, so each fade step adds to the alpha left by the
		// previous frame.
		Color flushColor = flushRenderer.material.color;
		Color airColor = airRenderer.material.color;
		if (animationTime < 1.5833334f) {
			
			
			// Before the slide, both sprites are forced back to their start alphas every frame,
			// which also undoes the fades after each reset.
			setRendererAlpha(0f, flushRenderer);
			setRendererAlpha(1f, airRenderer);
			
			
		}else if (animationTime < 2.75f){
			
			
			// Alpha grows by 0.02 per rendered frame, so the fade depends on frame rate. For
			// example, at 60 frames per second the flash is full after 50 frames, about 0.83
			// seconds.
			setRendererAlpha(flushColor.a + 0.02f, flushRenderer);
			
		}
		else if (animationTime < 4.5f){			
			
			// At 0.05 per frame the sprite empties after 20 frames. It returns only when the loop
			// restarts and the first branch sets it back to 1.
			setRendererAlpha(airColor.a - 0.05f, airRenderer);
			
		}else if (animationTime < 4.8333335f){
			
			
			
			setRendererAlpha(flushColor.a - 0.05f, flushRenderer);
			
		}		
		
	}
	/// <summary>
	/// Clamps alpha to the range 0 to 1 before writing, so repeated per-frame increments can't
	/// leave that range. Only the alpha channel of the material colour changes.
	/// </summary>
	private void setRendererAlpha(float alpha, SpriteRenderer renderer){
		
		if(alpha > 1f)
			alpha = 1f;
		if(alpha < 0f)
			alpha = 0f;
		
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
}
