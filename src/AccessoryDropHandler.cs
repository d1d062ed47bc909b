/*
 * When a dragged object is dropped here, calls SetupForFiggo on the dragged object's
 * AccessoryHandler, then logs the drop.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class AccessoryDropHandler : MonoBehaviour, IDropHandler
{
	public void OnDrop(PointerEventData eventData)
	{
        GameObject go = eventData.pointerDrag;
        AccessoryHandler accessoryHandler = go.GetComponent<AccessoryHandler>();
        accessoryHandler.SetupForFiggo();
        Debug.Log("Dropped object was: ");
	}
}
