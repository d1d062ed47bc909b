using UnityEngine;

public class BackgroundParallaxer : MonoBehaviour
{
    /** this value is startPosAfterLoop indexed tile will be next tile after END of tiliedList + 1, trick for infinity terrain */
    public int startPosAfterLoop;
    public GameObject followed;
    public GameObject[] tiles;
    /** speed relative to move of the GameObject to follow **/
    public float parallaxSpeed;
    public float initialPosX;

    private bool forward = true;

    /* calc once cache */
    private Vector2 followedPrevPos;  /* previous GameObject to eollow x position */
    private float cameraMinX, cameraMaxX;
    private int tileNum; /* current loopped tile number */
    private GameObject tile1, tile2;


    private void Start()
    {
        // calc camera bounds only once
        Bounds cameraBounds = CalcCameraBounds();
        // Cached once, so these bounds describe the camera where it stood at Start.
        this.cameraMinX = cameraBounds.min.x;
        this.cameraMaxX = cameraBounds.max.x;

        this.followedPrevPos = followed.transform.position;

        // instanisate just once and move from left to right
        this.tile1 = CreateNewTile(initialPosX);

        // calc next tile
        CalcNextTileNum(1);
        Tuple<float> tileMinMax = calcTileMinMax(tile1);
        float newTile2PosX = tileMinMax.item2 + ((CalcXSize(tiles[tileNum]) / 2));
        this.tile2 = CreateNewTile(newTile2PosX);
    }

    /**
    * move tiles to create parallax effect if object to follow has need to move 
    **/
    void FixedUpdate()
    {
        // Positive when the followed object moved left, so the tiles scroll opposite to its
        // motion. For example, if it moves +2 on x with parallaxSpeed 0.5, the tiles move -1.
        float followedMovement = followedPrevPos.x - this.followed.transform.position.x;
        float tileMovement = followedMovement * parallaxSpeed;

        scrollTile(tile1, tileMovement);
        scrollTile(tile2, tileMovement);

        //tile move right
        Tuple<float> tile1MinMax = calcTileMinMax(tile1);
        Tuple<float> tile2MinMax = calcTileMinMax(tile2);
        // if tile bounds right side inside camera bounds
        if (tile1MinMax.item2 < cameraMaxX && tile2MinMax.item2 < cameraMaxX)
        {
            if (IsTileOffCamera(tile1MinMax))
            {
                Destroy(tile1);
                 // On the first replacement after a change of direction, tileNum is not stepped
                 // and only the flag flips, so the new tile uses the same index as the last one
                 // created.
                 if (forward)
                 {
                     // move forward
                     CalcNextTileNum(1);
                 }
                 else
                 {
                     forward = true;
                 }
             
                Debug.Log(CalcXSize((tiles[tileNum])));

                // Centre half a width past the right edge, so the new tile's left edge meets the
                // other tile's right edge.
                float newTile1PosX = tile2MinMax.item2 + ((CalcXSize(tiles[tileNum]) / 2));
                this.tile1 = CreateNewTile(newTile1PosX);
            }
            else if (IsTileOffCamera(tile2MinMax))
            {
                Destroy(tile2);
                if (forward)
                {
                    // move forward
                    CalcNextTileNum(1);
                }
                else
                {
                    forward = true;
                }
               
                Debug.Log(CalcXSize((tiles[tileNum])));

                float newTile2PosX = (tile1MinMax.item2 + ((CalcXSize(tiles[tileNum]) / 2)));
                this.tile2 = CreateNewTile(newTile2PosX);

            }
        }

        //tile move left
        // if tile bounds left side is inside camera
        if (tile1MinMax.item1 > cameraMinX && tile2MinMax.item1 > cameraMinX)
        {
            if (IsTileOffCamera(tile1MinMax))
            {
                Destroy(tile1);
                if (!forward)
                {
                    // move back
                    CalcNextTileNum(-1);
                }
                else
                {
                    forward = false;
                }
               

                // Centre half a width before the left edge, so the two tiles abut.
                float newTile1PosX = tile2MinMax.item1 - ((CalcXSize(tiles[tileNum]) / 2));
                this.tile1 = CreateNewTile(newTile1PosX);
          
            }
            else if (IsTileOffCamera(tile2MinMax))
            {
                Destroy(tile2);
                if (!forward)
                {
                    // move back
                    CalcNextTileNum(-1);
                }
                else
                {
                    forward = false;
                }
                
                float newTile2PosX = tile1MinMax.item1 - ((CalcXSize(tiles[tileNum]) / 2));
                this.tile2 = CreateNewTile(newTile2PosX);
      
            }
        }

        // Stored last, so the next step measures only its own movement.
        followedPrevPos = followed.transform.position;
    }

    Bounds CalcCameraBounds()
    {
        // get camera compo from Perallax GameObject parent
        Camera camera = this.GetComponent<Transform>().parent.GetComponent<Camera>();
        // get camera bounds to create new tiles after off camera test
        float cameraWidthToHeightProporton = (float)Screen.width / (float)Screen.height;
        // orthographicSize is half the view height. The width comes from the screen aspect, so an
        // orthographic camera is assumed.
        float cameraHeight = camera.orthographicSize * 2; // one side of camera size
        return new Bounds(camera.transform.position, new Vector3(cameraHeight * cameraWidthToHeightProporton, cameraHeight, 0));
    }

    /**
    * off camera when tile minimum greater than camera maximum on x (tile on right of camera)
    *                   or tile maximum lower than camera minimum on x (tile on left of camera)<br>
    **/
    bool IsTileOffCamera(Tuple<float> tileMinMax)
    {
        return tileMinMax.item1 > cameraMaxX || tileMinMax.item2 < cameraMinX;
    }

    /**
     * create a new tile with new X position <br>
     * warn : y and z values are the same than tility on prefab
     **/
    private GameObject CreateNewTile(float newTilePosX)
    {
        // y and z come from this object. Only x is set.
        Vector3 tilePosition = this.GetComponent<Transform>().position;
        tilePosition.x = newTilePosX;

        GameObject newTile = Instantiate(tiles[tileNum], tilePosition, Quaternion.identity);
        return newTile;
    }

    /**
     * <summary>
     * tileStep values :<br>
     * 1  will give no challong looped tile forward <br>
     * -1 will give no challong looped tile backward
     * </summary>
     **/
    private void CalcNextTileNum(int tileStep)
    {
        tileNum += tileStep;
        // Past the end, the index wraps to startPosAfterLoop rather than 0, so lower tiles only
        // appear before the first wrap. For example, with 5 tiles and startPosAfterLoop 2, 4+1
        // gives 2 and 2-1 gives 4.
        if (tileNum > tiles.Length - 1)
        {
            tileNum = startPosAfterLoop;
        }
        else if (tileNum < startPosAfterLoop)
        {
            tileNum = tiles.Length - 1;
        }
        Debug.Log("tileStep=" + tileStep + " tileNum=" + tileNum);
    }

    /**
    * change the horizontal position of tile of movementX
    **/
    private void scrollTile(GameObject tile, float movementX)
    {
        if (this.tile1 != null && movementX != 0)
        {
            Vector3 position = tile.GetComponent<Transform>().position + (Vector3.right * movementX);
            tile.GetComponent<Transform>().position = position;
        }
    }

    /** return tile minimum and maximum x calculated with his center and its width **/
    private Tuple<float> calcTileMinMax(GameObject tile)
    {
        Tuple<float> tileMinMax = new Tuple<float>();
        float width = CalcXSize(tile);
        Vector3 tilePosition = tile.GetComponent<Transform>().position;
        tileMinMax.item1 = tilePosition.x - (width / 2.0f);
        tileMinMax.item2 = tilePosition.x + (width / 2.0f);
        return tileMinMax;
    }

    /**
     * calc the GameObject width <br>
     * warn : withdraw 0.1f to avoid small cross by camera bpunds
     **/
    private float CalcXSize(GameObject gameObject)
    {
        float result = 0;
        Renderer renderer = gameObject.GetComponent<Renderer>();
        // no looping content inside
        if (renderer != null)
        {
            // Each width is shrunk by 0.1, so neighbouring single-renderer tiles overlap by 0.1.
            result = renderer.bounds.size.x - 0.1f;
        }
        else
        {
            // Child widths are summed, so the children are treated as laid side by side. For
            // example, two 10-wide children give 19.8.
            Renderer[] medias = gameObject.GetComponentsInChildren<Renderer>(true);
                foreach (Renderer media in medias)
                {
                    result += media.bounds.size.x  - 0.1f;
                }
        }
        return result;
    }

}
