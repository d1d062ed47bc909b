/*
 * Rocks the child baby03_head's Rigidbody2D back and forth forever, on a clock that restarts about
 * every 1.33 s.
 */
using UnityEngine;

public class Baby03 : MonoBehaviour
{	
	private float animationTime;
	private Rigidbody2D rotationRigidBody;

    // Start is called before the first frame update
    void Start()
    {
		GameObject head = transform.Find("baby03_head").gameObject;
		rotationRigidBody = head.GetComponent<Rigidbody2D>();
        animationTime = 0f;
    }

    void FixedUpdate()
    {
		animationTime += Time.fixedDeltaTime;
		if(animationTime < 0f){
		}

		else if (animationTime < 0.6666667f){
			// 7.5 degrees/s for 0.6667 s turns about 5 degrees; the next branch turns the same 5
			// back.
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation - 7.5f * Time.fixedDeltaTime);
		}
		else if (animationTime < 1.3333334f){
			rotationRigidBody.MoveRotation(rotationRigidBody.rotation + 7.5f * Time.fixedDeltaTime);
		}
		else
		{
			animationTime = 0f;
		}
    }
}
