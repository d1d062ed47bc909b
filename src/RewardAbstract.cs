/*
 * Base class for pickups that apply a reward to the Figgo. The reward is applied either when the
 * Figgo enters this object's trigger, or when the first touch begins on a ray hitting this object.
 * Subclasses implement ApplyReward, and ApplyPrefab attaches a copy of a prefab to the Figgo and
 * deactivates the pickup.
 */
using UnityEngine;

public abstract class RewardAbstract : MonoBehaviour
{
    protected abstract void ApplyReward(GameObject figgo);

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("Figgo"))
        {
            GameObject figgo = other.gameObject;
            ApplyReward(figgo);
        }
        else
        {
            // Any other trigger or collision nudges the pickup one unit left and one unit up, for
            // example from (10, 3) to (9, 4).
            var alter = new Vector3(-1, 1);
            gameObject.GetComponent<Transform>().position += alter;
        }
    }

    public void OnCollisionEnter2D(Collision2D coll)
    {
        var alter = new Vector3(-1, 1);
        gameObject.GetComponent<Transform>().position += alter;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);

            // Handle finger movements based on touch phase.
            switch (touch.phase)
            {

                // Record when touch contact first occurs.
                case TouchPhase.Began:
                    Ray touchRay = Camera.main.ScreenPointToRay(touch.position);
                    RaycastHit2D hit = Physics2D.Raycast(touchRay.origin, touchRay.direction);
                    // Only the first touch, in its Began phase, counts, and only when the collider
                    // hit belongs to this object.
                    if (hit.collider != null && gameObject.Equals(hit.collider.gameObject))
                        {
                        GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
                        ApplyReward(figgo);
                    }
                    break;

            }

        }
    }

    protected void ApplyPrefab(GameObject accessoryPrefab, GameObject figgo)
    {
        GameObject accessory = Instantiate(accessoryPrefab);
        accessory.GetComponent<Transform>().parent = figgo.GetComponent<Transform>();
        // The prefab's own position and rotation are reused as the offset relative to the Figgo.
        accessory.GetComponent<Transform>().localPosition = accessoryPrefab.GetComponent<Transform>().position;
        accessory.GetComponent<Transform>().localRotation = accessoryPrefab.GetComponent<Transform>().rotation;
        accessory.SetActive(true);
        // The pickup is deactivated once its reward has been applied.
        gameObject.SetActive(false);
    }
}
