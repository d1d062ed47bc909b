/*
 * When the Figgo dies, the player is offered one extra life per run if the store holds any;
 * otherwise the game ends by showing an ad and handling the high score. Accepting the offer
 * consumes one life from the store, hides the panel, resumes time and sets a flag. FixedUpdate
 * polls that flag every half second and tries to respawn the Figgo above the nearest visible head.
 * Start must run before figgoDied, since it caches the sibling components and the camera half
 * width.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeHandler : MonoBehaviour
{
    public GameObject extraLivesText;

    public GameObject extraLifePanel;

    public GameObject extraLifeImage;

    public Camera fixedCamera;

    public GameObject gamePosition;

    public GameObject figgo;

    /// <summary>
    /// Camera x at or beyond which a respawn attempt finishes the level when a head is out of range
    /// or no head exists.
    /// </summary>
    public float lastKidPosX;

    InGameUserInteraction userInteraction;

    ScoreHandler scoreHandler;

    AdsHandler adsHandler;

    /// <summary>
    /// Counts extra lives taken by this instance; figgoDied offers the panel only while it is 0.
    /// </summary>
    int extraLivesUsed = 0;

    private float timeSinceLastRegenTry;

    bool regenerateFiggo = false;

    /// <summary>
    /// Half the visible width in world units, used to build the respawn window.
    /// </summary>
    float halfCameraWidth;
    // Use this for initialization
    void Start()
    {
        userInteraction = GetComponent<InGameUserInteraction>();
        scoreHandler = GetComponent<ScoreHandler>();
        adsHandler = GetComponent<AdsHandler>();
        Camera playCam = Camera.main;
        // For example, orthographic size 5 and aspect 1.6 give a half width of 8.
        halfCameraWidth = playCam.orthographicSize * playCam.aspect;
        // The icon is only switched on here, so once UseExtraLife hides it, it stays hidden for
        // the rest of this object's life.
        HandleExtraLifeImage();
    }

    public void FixedUpdate()
    {
        if (regenerateFiggo)
        {
            // Inside FixedUpdate, Time.deltaTime yields the fixed step, so with 0.02 s steps an
            // attempt happens about every 25 calls.
            timeSinceLastRegenTry += Time.deltaTime;
            if(timeSinceLastRegenTry >= 0.5f)
            {
                timeSinceLastRegenTry = 0;
                // If no head qualifies, the flag stays set and another attempt follows half a
                // second later.
                bool regenerated = RegenerateFiggo();
                if (regenerated)
                {
                    regenerateFiggo = false;
                }
            }
        }
    }

    public void figgoDied()
    {
        // Only the first death offers an extra life; every later death goes straight to game over.
        if(extraLivesUsed < 1)
        {
            ShowExtraLifePanel();
        }
        else
        {
            HandleGameOver();
        }
    }

    private void ShowExtraLifePanel()
    {
        int extraLifeBalance = StoreHandler.GetExtraLifeBalance();
        if(extraLifeBalance > 0)
        {
            // Time stays stopped until UseExtraLife or DontUseExtraLife is called.
            userInteraction.StopTime();
            extraLivesText.GetComponent<Text>().text = "" + extraLifeBalance;
            extraLifePanel.SetActive(true);
        } else
        {
            HandleGameOver();
        }
    }

    public void HandleExtraLifeImage()
    {
        int extraLifeBalance = StoreHandler.GetExtraLifeBalance();
        if (extraLifeBalance > 0)
        {
            extraLifeImage.SetActive(true);
        }
    }

    public void UseExtraLife()
    {
        Debug.Log("try to use extra life");
        // The balance is not checked here; the panel is only shown while the balance is positive.
        StoreHandler.ConsumeExtraLife();
        extraLifePanel.SetActive(false);
        extraLifeImage.SetActive(false);
        extraLivesUsed++;
        regenerateFiggo = true;
        // Time resumes before the respawn, so the FixedUpdate timer can advance.
        userInteraction.ResumeTime();
    }

    public void DontUseExtraLife()
    {
        HandleGameOver();
    }

    private void HandleGameOver()
    {
        adsHandler.DisplayAd(false);

        scoreHandler.HandleHighScore();
    }

    /// <summary>
    /// Picks the "Head" object whose hair-collider center lies nearest the camera x, inside a
    /// window from 60% of the half width left of the camera to the full half width right of it.
    /// Example: camera x 100 and half width 8 give a window of 95.2 to 108; heads at 94 and 104
    /// leave 104, with a difference of 4.
    /// </summary>
    private bool RegenerateFiggo()
    {
        Vector2 cameraPos = gamePosition.GetComponent<Transform>().position;
        float smallestDif = float.MaxValue; // we want to regenerate the Figgo as soon as its visible and nearest to the camera
        float bestPos = float.NaN;

        GameObject[] heads = GameObject.FindGameObjectsWithTag("Head");

        foreach (GameObject head in heads)
        {
            float posOnHead = findCenterOfHead(head);
            if (!float.IsNaN(posOnHead))
            {
                Debug.Log("hair center:" + posOnHead);
            }
            // note that the place, where the child/children spawn/spawns, might never be visible by camera, settle at the 60% for making sure this will work
            if (!float.IsNaN(posOnHead) && posOnHead > cameraPos.x - halfCameraWidth * 0.6f && posOnHead < cameraPos.x + halfCameraWidth)
            {
                float dif = Mathf.Abs(cameraPos.x - posOnHead);
                if (dif < smallestDif)
                {
                    smallestDif = dif;
                    bestPos = posOnHead;
                }
            }
            // if there is a kid out of range or. no kid, finish level
            else if (cameraPos.x >= lastKidPosX)
            {
                LevelFinishHandler lfh = GetComponent<LevelFinishHandler>();
                lfh.FinishLevel();
            }
        }
        // with no head left at all the loop above never runs, so the same rule applies here
        if (heads.Length == 0 && cameraPos.x >= lastKidPosX)
        {
            GetComponent<LevelFinishHandler>().FinishLevel();
        }
        
        if (!float.IsNaN(bestPos))
        {
            // The Figgo is spawned at the chosen x, 10 units above the camera's y.
            Vector2 regenPos = new Vector2(bestPos, cameraPos.y + 10);
            FiggoController fcCurrent = figgo.GetComponent<FiggoController>();
            // The prefab's component is set before Instantiate, so the clone copies the zero push
            // and the camera.
            fcCurrent.startPush = new Vector2(0, 0);
            fcCurrent.fixedCamera = fixedCamera;
            Instantiate(figgo, regenPos, Quaternion.identity);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the x center of the first Collider2D whose shared material is named "hair", or NaN
    /// if there is none, which the caller treats as no usable spot.
    /// </summary>
    private float findCenterOfHead(GameObject head)
    {
        Collider2D[] cols = head.GetComponents<Collider2D>();
        foreach (Collider2D col in cols)
        {
            PhysicsMaterial2D mat2D = col.sharedMaterial;
            if(mat2D != null && mat2D.name == "hair")
            {
                return col.bounds.center.x;
            }
        }
        return float.NaN;
    }
}
