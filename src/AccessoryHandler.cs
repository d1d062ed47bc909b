/*
 * Lets a wardrobe accessory be dragged along its scrolling wardrobe list or pulled out and placed
 * on a slot, keeping the shop and use carts in step. Init must run after Awake, since it relies on
 * priceTag and targetSlot found there. While listed, drag events are forwarded to the parent
 * ScrollRect. A sideways move of over one world unit switches to free dragging at full scale. A
 * free item still parented to the root on release returns to its wardrobe.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AccessoryHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// SCROLL_RECT while the item sits in a wardrobe list, OUTSIDE once pulled off it; every drag
    /// handler branches on this.
    /// </summary>
    private enum Location {
        SCROLL_RECT, OUTSIDE
    };
    private const float WARDROBE_SCALE = 0.8f;
    public Transform useWardrobe;
    public Transform buyWardrobe;
    public Vector2 pivotOnFiggo;
    public string itemId;
    public string targetSlotName;
    public AccessoryShopAndUse accessoryShopAndUse;

    private Transform targetSlot;
    private Location location;
    /// <summary>
    /// Centre pivot used while dragging freely, so the item stays centred under the pointer.
    /// </summary>
    private Vector2 dragPivot = new Vector2(0.5f, 0.5f);
    private GameObject priceTag;
    /// <summary>
    /// World x at drag start, used to detect the pull-out and to snap back in EndDragInside.
    /// </summary>
    private float startDragPosX;

    public void Awake() {
        // Needs a child named PriceTag and a scene object named targetSlotName, or these lookups
        // throw on null.
        priceTag = transform.Find("PriceTag").gameObject;
        targetSlot = GameObject.Find(targetSlotName).transform;
    }

    public void SetupForFiggo() {
        this.GetComponent<RectTransform>().pivot = pivotOnFiggo;
        // A slot holds one item: each current child leaves the carts and returns to its wardrobe
        // first.
        foreach(Transform child in targetSlot) {
            AccessoryHandler otherItem = child.GetComponent<AccessoryHandler>();
            accessoryShopAndUse.Remove(otherItem.itemId);
            otherItem.ResetToWardrobe();
        }
        //parent & position
        this.transform.SetParent(targetSlot);
        this.transform.position = targetSlot.position;
        //set in avatar
        if(StoreHandler.IsItemBought(itemId)) {
            accessoryShopAndUse.AddToUsingCart(itemId);
        }
        else {
            accessoryShopAndUse.AddToShoppingCart(itemId);
        }
    }

    public void Init(AccessoryShopAndUse accessoryShopAndUse, Transform useWardrobe, Transform buyWardrobe) {
        this.accessoryShopAndUse = accessoryShopAndUse;
        this.useWardrobe = useWardrobe;
        this.buyWardrobe = buyWardrobe;
        if(StoreHandler.IsItemBought(itemId)) {
            SetupBase(useWardrobe);
            priceTag.SetActive(false);
            if(StoreHandler.IsItemEquipped(itemId)) {
                // An equipped item leaves the wardrobe at full scale and goes straight onto its
                // slot.
                EnterOutside();
                SetupForFiggo();
            }
        }
        else {
            SetupBase(buyWardrobe);
            int price = StoreHandler.GetPriceOfItem(itemId);
            priceTag.GetComponentInChildren<Text>().text = price.ToString();
            // 1.25 times the parent's WARDROBE_SCALE of 0.8 gives 1, so the tag shows unscaled.
            priceTag.transform.localScale = new Vector3(1.25f, 1.25f, 1);
            priceTag.SetActive(true);
        }
    }
        
    public void ResetToWardrobe() {
        //state
        if (StoreHandler.IsItemBought(itemId)) {
            Debug.Log("Bought" + itemId);
            SetupBase(useWardrobe);
            priceTag.SetActive(false);
        } else {
            Debug.Log("Not" + itemId);
            SetupBase(buyWardrobe);
            priceTag.SetActive(true);
        }
    }

    /// <summary>
    /// Resets size, scale and state, then places the item first in the given list using local
    /// layout values.
    /// </summary>
    private void SetupBase(Transform wardrobe) {
        this.GetComponent<Image>().SetNativeSize();
        this.transform.localScale = new Vector3(WARDROBE_SCALE, WARDROBE_SCALE, 1);
        location = Location.SCROLL_RECT;
        this.transform.SetParent(wardrobe, false);
        this.transform.SetAsFirstSibling();
    }

    public void OnBeginDrag(PointerEventData eventData) {
        //avoid fired by true focus object
        this.GetComponent<CanvasGroup>().blocksRaycasts = false;
        //bubbling
        if(location == Location.SCROLL_RECT) {
            GetComponentInParent<ScrollRect>().SendMessage("OnBeginDrag", eventData);
            startDragPosX = this.transform.position.x;
        }
        else {
            // Picking up a placed item drops it from the carts before it moves freely.
            accessoryShopAndUse.Remove(itemId);
            this.GetComponent<RectTransform>().pivot = dragPivot;
            this.transform.SetParent(gameObject.transform.root, true);  //give it new mother
        }
        Debug.Log("OnBeginDrag");
	}

    public void OnDrag(PointerEventData eventData) {
        if(location == Location.SCROLL_RECT) {
            DragInside(eventData);
        }
        else if(location == Location.OUTSIDE) {
            DragOutside();
        }
    }

    private void DragOutside() {
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = this.transform.position.z;
        this.transform.position = mousePosition;
    }

    private void DragInside(PointerEventData eventData) {
        GetComponentInParent<ScrollRect>().SendMessage("OnDrag", eventData);
        Vector3 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        mousePosition.z = this.transform.position.z;
        // Holding y makes the item slide only horizontally with the list.
        mousePosition.y = this.transform.position.y;
        this.transform.position = mousePosition;
        //if moved over dist 1, go out
        Debug.Log("start=" + startDragPosX + "now=" + this.transform.position.x);
        // Example: start x 2.0, now 3.2 gives 1.2 > 1, so the item leaves the list; a gap of
        // exactly 1 keeps it.
        if(this.transform.position.x - startDragPosX > 1 || startDragPosX - this.transform.position.x > 1) {
            if(location != Location.OUTSIDE) {
                EnterOutside();
            }
        }
    }

    private void EnterOutside() {
        location = Location.OUTSIDE;
        this.transform.SetParent(gameObject.transform.root, true);  //give it new mother
        this.transform.localScale = new Vector3(1, 1, 1);
        priceTag.SetActive(false);
    }

    public void OnEndDrag(PointerEventData eventData) {
        this.GetComponent<CanvasGroup>().blocksRaycasts = true;
        if(location == Location.SCROLL_RECT) {
            EndDragInside(eventData);
        }
        else if(location == Location.OUTSIDE) {
            EndDragOutside(eventData);
        }
    }

    private void EndDragInside(PointerEventData eventData) {
        GetComponentInParent<ScrollRect>().SendMessage("OnEndDrag", eventData);
        Vector3 mousePosition = this.transform.position;
        // Only x needs restoring, since y never changed during an inside drag.
        mousePosition.x = startDragPosX;    //recover position
        this.transform.position = mousePosition;
        Debug.Log("OnEndDrag");
    }

    private void EndDragOutside(PointerEventData eventData) {
        //finalize - put back to wardrobe
        if(this.transform.parent.Equals(gameObject.transform.root)) {
            ResetToWardrobe();
        }
        Debug.Log("OnEndDrag");
    }
}
