/*
 * Static flag telling the global high score scene whether to publish rather than just fetch.
 */
using UnityEngine;

public class PublishInfo : MonoBehaviour {

	public static bool publish = false;

}
