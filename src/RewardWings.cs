/*
 * Turns on wings for the Figgo's FiggoController, sets its force multiplier to 1.1 and attaches
 * the wings prefab.
 */
using UnityEngine;

public class RewardWings : RewardAbstract {

    public GameObject wingsPrefab;

    protected override void ApplyReward(GameObject figgo)
    {
        FiggoController fc = figgo.GetComponent<FiggoController>();
        fc.useWings = true;
        fc.forceMultiplier = 1.1f;
        ApplyPrefab(wingsPrefab, figgo);
    }
}
