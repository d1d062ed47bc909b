using UnityEngine;

public class Baby01CollisionHandler : MonoBehaviour
{
	public void OnCollisionEnter2D(Collision2D other)
	{
		// Exact tag match; another object with its own Baby01 below it would be triggered the same
		// way.
		if(other.gameObject.tag.Equals("Figgo")){
			// Better than contain, since contain would also trigger for "Figgo_tissue"
			GameObject holder = transform.parent.gameObject;
			Animator animator = holder.GetComponent<Animator>();
			animator.SetBool("StartPlaying", true);

			Baby01 baby = holder.GetComponent<Baby01>();
			baby.startMovement = true;

		}

	}
}
