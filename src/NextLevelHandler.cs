/*
 * Counts time in Update, and once animationTime has passed, reads the level number from
 * LevelFinishHandler.GetLevelTransfer and loads it through GameNavigation if it lies within
 * minLevel to maxLevel inclusive. A number above maxLevel or below minLevel is only logged.
 */
using UnityEngine;

public class NextLevelHandler : MonoBehaviour
{
    public float animationTime;

    public int minLevel;

    public int maxLevel;

    float timeSinceStart;

    GameNavigation navigation;

    bool loaded = false;
    // Use this for initialization
    void Start()
    {
        navigation = GetComponent<GameNavigation>();
    }

    // Update is called once per frame
    void Update()
    {

        timeSinceStart += Time.deltaTime;

        if (timeSinceStart > animationTime && !loaded)
        {
            // The flag is set before loading, so later frames never load again.
            loaded = true;
            LoadLevel();
        }

    }

    private void LoadLevel()
    {
        int nextLevel = LevelFinishHandler.GetLevelTransfer();
        if (nextLevel >= minLevel && nextLevel <= maxLevel)
        {
            navigation.Level(nextLevel);
        }
        else if(nextLevel > maxLevel)
        {
            Debug.Log("Show clapping");
        }
        else
        {
            Debug.Log("Unexpected level!!");
        }
    }
}
