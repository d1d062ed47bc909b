/*
 * Lets a shop item scroll with its list or be dragged out of it. While inScrollRect is true, drag
 * events go to the parent ScrollRect and the item moves only sideways. Once it moves far enough to
 * the right, it is re-parented to the root and follows the pointer freely.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BuyAccessoryDragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler {

	public GameObject accessoryPrefab;

	private float startDragPosX;
	private bool inScrollRect = true;
	
	public void OnBeginDrag(PointerEventData eventData)
	{

		if( inScrollRect ){
			GetComponentInParent<ScrollRect>().SendMessage( "OnBeginDrag", eventData );
			startDragPosX = transform.position.x;
		}
		Debug.Log("OnBeginDrag");
	}
	
	public void OnDrag(PointerEventData eventData)
	{
		if( inScrollRect ){
			OnDragIn( eventData );
		}else{
			OnDragOut();
		}
	}

	private void OnDragOut(){
		Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		pos.z = transform.position.z;
		transform.position = pos;
	}	

	private void OnDragIn(PointerEventData eventData){
		GetComponentInParent<ScrollRect>().SendMessage( "OnDrag", eventData );

		// horizontal movment in scroll
		Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		pos.z = transform.position.z;
		pos.y = transform.position.y; // fixed vertical pos to start heigt
		transform.position = pos;

		// determine too big horizontal movment in scroll
		if( transform.position.x - startDragPosX > 1.0f ){
			inScrollRect = false;
			// Passing true keeps the world position, so the item does not jump when it leaves the
			// list.
			transform.SetParent ( gameObject.transform.root, true);
		}
	}
	
	
	public void OnEndDrag(PointerEventData eventData)
	{
		if( inScrollRect ){
			OnEndDragIn( eventData );
		}else{
			OnEndDragOut( eventData );
		}
	}

	private void OnEndDragIn( PointerEventData eventData ){
		GetComponentInParent<ScrollRect>().SendMessage( "OnEndDrag", eventData );
		Vector3 v = transform.position;
		// Restores the start x so the item stays in its slot when released inside the list.
		v.x = startDragPosX;
		transform.position = v;
		Debug.Log("OnEndDrag");
	}
	
	private void OnEndDragOut( PointerEventData eventData ){
		Debug.Log("OnEndDrag");
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		Debug.Log("OnPointerDown");

	}
}
