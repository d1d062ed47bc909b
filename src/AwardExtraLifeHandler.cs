/*
 * Counts app launches in DataStore. On the thirtieth launch it grants ten extra lives once and
 * opens the award window. The static flag lets the counting run at most once per process, so
 * reloading the scene does not count the launch again.
 */
using UnityEngine;

public class AwardExtraLifeHandler : MonoBehaviour {

    const string PLAY_COUNT = "PLAY_COUNT";
    const string EXTRA_LIVES_AWARDED = "EXTRA_LIVES_AWARDED";
    public GameObject extraLifeAwardWindow;

    static bool initialized = false;

    void Start() {
        if (!initialized) {
            initialized = true;

            int playCount = DataStore.ReadInt(PLAY_COUNT);
            if(playCount < 30) {
                DataStore.WriteInt(PLAY_COUNT, playCount + 1);
                int latestCount = DataStore.ReadInt(PLAY_COUNT);
                if (latestCount == 30 && DataStore.ReadBool(EXTRA_LIVES_AWARDED) == false) {
                    // Pushes the stored count far past 30 (29 becomes 152), so the playCount < 30
                    // check skips every later launch.
                    DataStore.WriteInt(PLAY_COUNT, playCount + 123);
                    StoreHandler.GiveExtraLife(10);
                    DataStore.WriteBool(EXTRA_LIVES_AWARDED, true);
                    extraLifeAwardWindow.SetActive(true);
                }
            }
        }
    }
}
