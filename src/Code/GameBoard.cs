/*
 * Builds the game board when the scene starts and switches turns between the two sides. Start
 * sizes the grid arrays from boardWidth and boardLength and looks up the template tokens by name.
 * It then clones the capture markers, flags and soldiers, storing each piece's code in field and
 * its world position in boardPos. The player and Enemy lists hold the pieces whose BoxColliders
 * TurnOver turns on for the side to move and off for the other. Update only shows the win or lose
 * text once something else sets winState or loseState.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class GameBoard : MonoBehaviour
{
    //board configuration
    public int boardWidth;
    /// <summary>
    /// Start allocates field and boardPos as [boardWidth, boardLength], so the first index is the
    /// column and the second is the row.
    /// </summary>
    public int boardLength;
    /// <summary>
    /// Number of capture markers and flags cloned for each side, and also the length of each of the
    /// four token arrays.
    /// </summary>
    public int nCaptures;
    public int nFlags;
    public int playerFlagCount;
    public int enemyFlagCount;
    public int playerCaptureCount;
    public int enemyCaptureCount;

    //player turn
    public bool player1Turn = true;

    //win/lose state
    public bool winState;
    public bool loseState;

    //tokens
    public GameObject playerCommander;
    public GameObject EnemyCommander;
    public GameObject playerSoldier;
    public GameObject EnemySoldier;
    public GameObject Capture;
    public GameObject EnemyFlagObj;
    public GameObject playerFlagObj;

    //tokens list
    public GameObject[] playerCapture;
    public GameObject[] EnemyCapture;
    public GameObject[] playerFlag;
    public GameObject[] EnemyFlag;
    //collider
    public List<GameObject> player;
    public List<GameObject> Enemy;

    //text
    public GameObject WinnerText;
    public GameObject LoserText;

    //field for token placement
    public byte[,] field;
    public Vector3[,] boardPos;

    public GameObject[] soldiers;


    // Update is called once per frame
    void Update()
    {
        // This only ever shows text and never hides it again. If both flags are set, winState
        // takes priority.
        if (winState)
        {
            WinnerText.SetActive(true);
        }
        else if (loseState)
        {
            LoserText.SetActive(true);
        }
    }

    void Start()
    {
        WinnerText = GameObject.Find("WinnerText");
        LoserText = GameObject.Find("LoserText");

        // GameObject.Find returns only active objects, so both texts must be active in the scene
        // when Start runs; they are hidden right after the lookup.
        WinnerText.SetActive(false);
        LoserText.SetActive(false);

        //set up field
        field = new byte[boardWidth, boardLength];
        boardPos = new Vector3[boardWidth, boardLength];

        //token object set up
        playerCommander = GameObject.Find("Commander Token");
        EnemyCommander = GameObject.Find("Enemy Commander Token");
        playerSoldier = GameObject.Find("Soldier Token");
        EnemySoldier = GameObject.Find("Enemy Soldier Token");
        Capture = GameObject.Find("Capture");
        playerFlagObj = GameObject.Find("PlayerFlag");
        EnemyFlagObj = GameObject.Find("EnemyFlag");

        //collider set up
        player = new List<GameObject>();
        Enemy = new List<GameObject>();

        //token list set up
        playerCapture = new GameObject[nCaptures];
        EnemyCapture = new GameObject[nCaptures];
        playerFlag = new GameObject[nFlags];
        EnemyFlag = new GameObject[nFlags];

        //token set up
        InitiateCaptures();
        InitiateFlags();
        InitiateField();
    }

    public void TurnOver()
    {
        // Flips player1Turn and leaves colliders on only for the side now to move. For example,
        // after the player's turn every object in player is disabled and every object in Enemy is
        // enabled.
        if (player1Turn)
        {
            player1Turn = false;

            foreach(GameObject i in player)
            {
                i.GetComponent<BoxCollider>().enabled = false;
            }

            foreach (GameObject i in Enemy)
            {
                i.GetComponent<BoxCollider>().enabled = true;
            }
        }
        else
        {
            player1Turn = true;

            foreach (GameObject i in player)
            {
                i.GetComponent<BoxCollider>().enabled = true;
            }

            foreach (GameObject i in Enemy)
            {
                i.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    void InitiateCaptures()
    {
        for (int i = 0; i < nCaptures; ++i)
        {
            // Each pair of clones starts inactive. The enemy clone also has its collider off,
            // because the player moves first.
            GameObject pCapture = Instantiate(Capture);
            pCapture.name = "PlayerCapture" + i;
            // Player markers run rightward from x = -6.4 in steps of 8.5 at y = -94, and enemy
            // markers run leftward from x = 57.4 at y = 11. For i = 2 that gives x = 10.6 and x =
            // 40.4.
            pCapture.transform.position = new Vector3(-6.4f + 8.5f * i, -94, -1);
            pCapture.SetActive(false);
            playerCapture[i] = pCapture;
            player.Add(pCapture);

            GameObject eCapture = Instantiate(Capture);
            eCapture.GetComponent<BoxCollider>().enabled = false;
            eCapture.name = "EnemyCapture" + i;
            eCapture.transform.position = new Vector3(57.4f - i * 8.5f, 11, -1);
            eCapture.SetActive(false);
            EnemyCapture[i] = eCapture;
            Enemy.Add(eCapture);
        }
    }

    void InitiateFlags()
    {
        for (int i = 0; i < nFlags; ++i)
        {
            GameObject pflag = Instantiate(playerFlagObj);
            pflag.name = "PlayerFlag" + i;
            // Flags are stacked one full renderer height apart (twice bounds.extents.y of the
            // template's child Renderer). Player flags go upward from y = -81.8 and enemy flags go
            // downward from y = 0.9.
            pflag.transform.position = new Vector3(-10.0f, -81.8f + i * 2 * playerFlagObj.GetComponentInChildren<Renderer>().bounds.extents.y, -1);
            pflag.SetActive(false);

            playerFlag[i] = pflag;

            GameObject eflag = Instantiate(EnemyFlagObj);
            eflag.name = "EnemyFlag" + i;
            eflag.transform.position = new Vector3(60.0f, 0.9f - i * 2 * EnemyFlagObj.GetComponentInChildren<Renderer>().bounds.extents.y, -1);
            eflag.SetActive(false);
            EnemyFlag[i] = eflag; 
        }
    }

    void InitiateField()
    {
        for (int i = 0; i < boardWidth; ++i)
        {
            for (int j = 0; j < boardLength; ++j)
            {
                // Columns step 0.515 and rows step -0.481, scaled by this object's local scale, so
                // row 0 is at the top and rows run downward. The positions are measured from the
                // world origin, not offset by this object's position.
                boardPos[i, j] = new Vector3(i * 0.515f * transform.localScale.x,
                                            j * -0.481f * transform.localScale.y,
                                            -0.1f);


                // The middle column is boardWidth minus ceil(boardWidth / 2). Width 5 gives 5 - 3
                // = 2, the true middle; width 4 gives 4 - 2 = 2, the right-hand one of the two
                // middle columns. Other row-0 cells fall through to empty.
                if (j == 0 && i == (boardWidth - Mathf.CeilToInt(boardWidth / 2f)))//enemy commander
                {
                    EnemyCommander.transform.position = new Vector3(boardPos[i, j].x, boardPos[i, j].y, boardPos[i, j].z);

                    field[i, j] = 4; //enemy commander
                    EnemyCommander.GetComponent<Commander>().x = i;
                    EnemyCommander.GetComponent<Commander>().y = j;
                    Enemy.Add(EnemyCommander);
                    // Enemy pieces start with their colliders off because player1Turn starts true.
                    // Player pieces keep whatever collider state their templates have.
                    EnemyCommander.GetComponent<BoxCollider>().enabled = false;
                }
                else if (j == 1)//enemy soldiers
                {
                    GameObject eSoldier = Instantiate(EnemySoldier);
                    eSoldier.transform.position = new Vector3(boardPos[i, j].x, boardPos[i, j].y, boardPos[i, j].z);


                    field[i, j] = 3; //enemy soldier
                    eSoldier.GetComponent<Soldier>().x = i;
                    eSoldier.GetComponent<Soldier>().y = j;
                    Enemy.Add(eSoldier);
                    eSoldier.GetComponent<BoxCollider>().enabled = false;

                    // Only the middle-column soldier on each side starts with isActive set.
                    if (i == (boardWidth - Mathf.CeilToInt(boardWidth / 2f)))
                    {
                        eSoldier.GetComponent<Soldier>().isActive = true;
                    }

                }
                else if (j == boardLength - 2)//player 1 soldiers
                {
                    GameObject pSoldier = Instantiate(playerSoldier);
                    pSoldier.transform.position = new Vector3(boardPos[i, j].x, boardPos[i, j].y, boardPos[i, j].z);

                    field[i, j] = 2; //player soldier
                    pSoldier.GetComponent<Soldier>().x = i;
                    pSoldier.GetComponent<Soldier>().y = j;
                    player.Add(pSoldier);

                    if (i == (boardWidth - Mathf.CeilToInt(boardWidth / 2f)))
                    {
                        pSoldier.GetComponent<Soldier>().isActive = true;
                    }
                }
                else if (j == boardLength - 1 && i == (boardWidth - Mathf.CeilToInt(boardWidth / 2f)))//player 1 commander
                {
                    playerCommander.transform.position = new Vector3(boardPos[i, j].x, boardPos[i, j].y, boardPos[i, j].z);

                    field[i, j] = 1; //commander
                    playerCommander.GetComponent<Commander>().x = i;
                    playerCommander.GetComponent<Commander>().y = j;
                    player.Add(playerCommander);
                }
                else
                {
                    field[i, j] = 0; //nothing
                }
            }
        }
        // Collected after cloning so the new soldiers are included. FindGameObjectsWithTag returns
        // only active objects tagged soldier, which can include the templates themselves.
        soldiers = GameObject.FindGameObjectsWithTag("soldier");
    }

    
}
