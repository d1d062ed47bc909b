using UnityEngine;

/// <summary>
/// Set on a kid prefab that needs more room than the spawner's usual gap.
/// </summary>
public class KidProperties : MonoBehaviour {

	public float extraSpace;
}
