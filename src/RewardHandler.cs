/*
 * Counts created babies and shows how many remain until the next reward. When the count reaches
 * the threshold, it destroys every "Baby" object and resets the count. If rewards remain, it
 * spawns a random one two units above the given position, removes it from the list and raises the
 * threshold by 10, hiding the panel once the list is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RewardHandler : MonoBehaviour
{

    private const int BABIES_INITIAL_UNTIL_NEXT_REWARD = 30;
    private const int BABIES_INCREMENTS = 10;

    public GameObject rewardPanel;

    public GameObject remainingText;

    public List<GameObject> rewards;

    int babiesUntilNextReward;

    int createdBabies;



    public void Start()
    {
        // The first reward comes after 30 babies, then 40, then 50.
        babiesUntilNextReward = BABIES_INITIAL_UNTIL_NEXT_REWARD;
        UpdateCountDown();
    }

    public void BabyCreated(Vector2 position)
    {
        createdBabies++;
        // The text is updated before the check, so it shows 0 at the moment a reward triggers.
        UpdateCountDown();
        if (createdBabies >= babiesUntilNextReward)
        {

            GameObject[] babies = GameObject.FindGameObjectsWithTag("Baby");
            foreach(GameObject b in babies)
            {
                Destroy(b);
            }

            // The count resets even when no rewards are left, but the threshold then stops
            // growing.
            createdBabies = 0;
            if (rewards.Count > 0)
            {
                babiesUntilNextReward = babiesUntilNextReward + BABIES_INCREMENTS;
                UpdateCountDown();
                // The integer overload excludes the maximum, so the index is always valid.
                int index = Random.Range(0, rewards.Count);
                GameObject rewardPrefab = rewards[index];
                // The drawn prefab is removed so it is not drawn again unless it is listed more
                // than once.
                rewards.Remove(rewardPrefab);

                Vector2 rewardPosition = position + Vector2.up * 2;
                Instantiate(rewardPrefab, rewardPosition, Quaternion.identity);
                Debug.Log("Created reward at pos: " + rewardPosition);
                if(rewards.Count == 0)
                {
                    rewardPanel.SetActive(false);
                }
            }
        }

    }

    private void UpdateCountDown()
    {
        remainingText.GetComponent<Text>().text = "" + (babiesUntilNextReward - createdBabies);
    }
}
