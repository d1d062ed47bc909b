/*
 * Drop target that only logs that something was dropped on it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AccessoryDropOutsideHandler : MonoBehaviour, IDropHandler
{
	public void OnDrop(PointerEventData eventData)
	{
		Debug.Log ("Dropped outside!");
	}
}
