/*
 * Destroys every object that shares the accessory prefab's tag, then attaches a new copy of that
 * prefab to the Figgo.
 */
using UnityEngine;

public class RewardAccessory : RewardAbstract
{

    public GameObject accessoryPrefab;

    protected override void ApplyReward(GameObject figgo)
    {
        GameObject[] accessoriesActive = GameObject.FindGameObjectsWithTag(accessoryPrefab.tag);
        foreach(GameObject accessory in accessoriesActive)
        {
            Destroy(accessory);
        }
        ApplyPrefab(accessoryPrefab, figgo);
    }
}
