/*
 * Sets up and runs a two-sided, turn-based board game on a grid. Start builds world positions and
 * an integer occupancy grid, places commanders, soldier rows, capture indicators and flags, then
 * unlocks Player 1's first move. NextTurn swaps which side's BoxColliders are enabled, so only the
 * side to move can be clicked, counts moves, and asks the AI component to evaluate after Player 1
 * moves when the Player2AI toggle is on. Update watches the two win flags, shows the matching
 * winner text and disables every collider.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class board : MonoBehaviour
{
    /// <summary>
    /// Starts true. NextTurn reads it to decide which side to lock and which to unlock, then flips
    /// it.
    /// </summary>
    public bool Player1Turn = true;
    public int moveCount;
    public int boardWidth;
    public int boardLength;
    public int nCaptures;
    public int nFlags;
    public int player1FlagCount;
    public int player1CaptureCount;
    public int player2FlagCount;
    public int player2CaptureCount;
    public bool player1Wins;
    public bool player2Wins;
    public GameObject Player2AI;

    /// <summary>
    /// Indexed [x,y]. Holds the world position of each cell and is filled by GenerateBoard.
    /// </summary>
    public Vector3[,] boardSpace;
    /// <summary>
    /// Occupancy codes indexed [x,y]: 0 is empty, 1 and 2 are Player 1's commander and soldier, and
    /// -1 and -2 are Player 2's, so the sign tells the side.
    /// </summary>
    public int[,] field;
    public GameObject cornerPoint;

    /// <summary>
    /// Each list holds every object of its side, including flags and capture indicators, so the
    /// collider loops reach all of them.
    /// </summary>
    public List<GameObject> Player1;
    public List<GameObject> Player2;

    public GameObject Player1Text;
    public GameObject Player2Text;
    public GameObject ComputerText;
    public GameObject YouText;
    public GameObject WinsText;

    public GameObject attackSound;
    public GameObject AI_Controller;

    /// <summary>
    /// Enables Player 1 objects whose name contains "Capture" or whose column matches Commander1's
    /// column. Because || short-circuits, capture indicators are enabled without reading their
    /// TokenMovement. The commander matches its own column, so this re-enables the collider that
    /// placeCommanders turned off.
    /// </summary>
    void FirstTurn() {
        GameObject commander1 = GameObject.Find("Commander1");
        foreach (GameObject obj in Player1) {
            if (obj.name.Contains("Capture") || obj.GetComponent<TokenMovement>().x == commander1.GetComponent<TokenMovement>().x) {
                obj.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }

    public void NextTurn() {
        if (Player1Turn) {
            GameObject commander1 = GameObject.Find("Commander1");
            GameObject commander2 = GameObject.Find("Commander2");

            // The side that just moved is locked before the opponent is unlocked. Only the
            // opponent's capture indicators and pieces in its commander's column become clickable.
            foreach (GameObject obj in Player1) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
            foreach (GameObject obj in Player2) {
                if (obj.name.Contains("Capture") || obj.GetComponent<TokenMovement>().x == commander2.GetComponent<TokenMovement>().x) {
                    obj.GetComponent<BoxCollider>().enabled = true;
                }
            }
            Player1Turn = false;
            moveCount++;
            // Looked up by name on every call. The AI evaluates only here, right after Player 1
            // moves, when it is Player 2's turn.
            if (GameObject.Find("Player2AI").GetComponent<Toggle>().isOn) {
                AI_Controller.GetComponent<AI>().boardEvaluation();
            }
        } else {
            GameObject commander1 = GameObject.Find("Commander1");
            GameObject commander2 = GameObject.Find("Commander2");
            foreach (GameObject obj in Player1) {
                if (obj.name.Contains("Capture") || obj.GetComponent<TokenMovement>().x == commander1.GetComponent<TokenMovement>().x) {
                    obj.GetComponent<BoxCollider>().enabled = true;
                }
            }
            foreach (GameObject obj in Player2) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
            moveCount++;
            Player1Turn = true;
        }
        // Prints field as 8 rows (y 0–7) of 5 columns (x 0–4) with fixed indices, so field must be
        // at least 5 by 8.
        Debug.Log("Board after move: " + moveCount + "\n" +
            field[0,0] + "\t" + field[1,0] + "\t" + field[2,0] + "\t" + field[3,0] + "\t" + field[4,0] + "\n" +
            field[0,1] + "\t" + field[1,1] + "\t" + field[2,1] + "\t" + field[3,1] + "\t" + field[4,1] + "\n" +
            field[0,2] + "\t" + field[1,2] + "\t" + field[2,2] + "\t" + field[3,2] + "\t" + field[4,2] + "\n" +
            field[0,3] + "\t" + field[1,3] + "\t" + field[2,3] + "\t" + field[3,3] + "\t" + field[4,3] + "\n" +
            field[0,4] + "\t" + field[1,4] + "\t" + field[2,4] + "\t" + field[3,4] + "\t" + field[4,4] + "\n" +
            field[0,5] + "\t" + field[1,5] + "\t" + field[2,5] + "\t" + field[3,5] + "\t" + field[4,5] + "\n" +
            field[0,6] + "\t" + field[1,6] + "\t" + field[2,6] + "\t" + field[3,6] + "\t" + field[4,6] + "\n" +
            field[0,7] + "\t" + field[1,7] + "\t" + field[2,7] + "\t" + field[3,7] + "\t" + field[4,7]
            );
    }

    void GenerateBoard() {
        for (int x = 0; x < boardWidth; x++) {
            for (int y = 0; y < boardLength; y++) {
                // x steps right by 0.515 and y steps down by 0.461, both scaled by this object's
                // scale, so row 0 sits at the corner. With the corner at the origin and scale 1,
                // cell (2,7) lands at (1.03, -3.227, -0.1).
                boardSpace[x,y] = new Vector3(
                    cornerPoint.transform.position.x + 0.515f * x * transform.localScale.x, 
                    cornerPoint.transform.position.y - 0.461f * y * transform.localScale.y, 
                    -0.1f);
                // Every cell starts empty before pieces are placed.
                field[x,y] = 0;
            }
        }
    }

    /// <summary>
    /// The indices are fixed: Commander1 goes to column 2 of row 7, the bottom row when there are 8
    /// rows, and Commander2 to column 2 of row 0. Both colliders start off and the turn logic
    /// enables them.
    /// </summary>
    void placeCommanders() {
        GameObject commander1 = GameObject.Find("Commander1");
        GameObject commander2 = GameObject.Find("Commander2");

        commander1.transform.position = boardSpace[2, 7];
        commander2.transform.position = boardSpace[2, 0];

        commander1.GetComponent<TokenMovement>().x = 2;
        commander1.GetComponent<TokenMovement>().y = 7;
        commander2.GetComponent<TokenMovement>().x = 2;
        commander2.GetComponent<TokenMovement>().y = 0;

        commander1.GetComponent<BoxCollider>().enabled = false;
        commander2.GetComponent<BoxCollider>().enabled = false;

        field[2, 7] = 1;
        field[2, 0] = -1;
        Player1.Add(commander1);
        Player2.Add(commander2);
    }

    /// <summary>
    /// Clones the scene objects Soldier1 and Soldier2. The templates themselves are not added to
    /// either list.
    /// </summary>
    void placeArmies() {
        
        GameObject myPrefab1 = GameObject.Find("Soldier1");
        GameObject myPrefab2 = GameObject.Find("Soldier2");

        // The inner loop visits every row but acts only on row 1 (Player 2) and row boardLength-2
        // (Player 1), giving each column one soldier per side. With 8 rows, Player 1's soldiers
        // sit on row 6, next to their commander's row 7.
        for (int width = 0; width < boardWidth; width++) {
            for (int length = 0; length < boardLength; length++) {
                if (length == 1) {
                    GameObject soldier2 = Instantiate(myPrefab2);
                    soldier2.transform.position = boardSpace[width, length];
                    soldier2.GetComponent<TokenMovement>().x = width;
                    soldier2.GetComponent<TokenMovement>().y = length;
                    soldier2.GetComponent<BoxCollider>().enabled = false;
                    field[width, length] = -2;
                    Player2.Add(soldier2);
                } 
                else if (length == boardLength - 2) {
                    GameObject soldier1 = Instantiate(myPrefab1);
                    soldier1.transform.position = boardSpace[width, length];
                    soldier1.GetComponent<TokenMovement>().x = width;
                    soldier1.GetComponent<TokenMovement>().y = length;
                    soldier1.GetComponent<BoxCollider>().enabled = false;
                    field[width, length] = 2;
                    Player1.Add(soldier1);
                }
            }
        }
    }

    /// <summary>
    /// Creates nFlags hidden flags per side. Each is offset by twice the template renderer's
    /// half-height, so flags stack one full height apart. If extents.y is 1.5, player flag 2 sits
    /// at y = -40 + 6 = -34. Enemy flags stack downward from y = 40.
    /// </summary>
    void placeFlags() {
        for (int i = 0; i < nFlags; i++) {
            GameObject flag1 = GameObject.Find("Flag1");
            GameObject playerFlag = Instantiate(flag1);
            playerFlag.name = "PlayerFlag" + i.ToString();
            playerFlag.transform.position = new Vector3(-29, -40 + (i * 2 * flag1.GetComponentInChildren<Renderer>().bounds.extents.y), -1);
            playerFlag.SetActive(false);
            Player1.Add(playerFlag);

            GameObject flag2 = GameObject.Find("Flag2");
            GameObject enemyFlag = Instantiate(flag2);
            enemyFlag.name = "EnemyFlag" + i.ToString();
            enemyFlag.transform.position = new Vector3(31.5f, 40 - i * 2 * flag2.GetComponentInChildren<Renderer>().bounds.extents.y, -1);
            enemyFlag.SetActive(false);
            Player2.Add(enemyFlag);
        }
    }

    /// <summary>
    /// Creates nCaptures hidden indicators per side, spaced 8.5 apart. Player 1's row runs
    /// rightward from x = -25 at y = -54, and Player 2's row runs leftward from x = 29 at y = 50.
    /// Their names contain "Capture", so each turn switch re-enables them for the side to move.
    /// </summary>
    void placeCaptures() {
        for (int i = 0; i < nCaptures; i++) {
            GameObject captureIndicator = GameObject.Find("CaptureIndicator");
            GameObject PlayerCapture = Instantiate(captureIndicator);
            PlayerCapture.name = "PlayerCapture" + i.ToString();
            PlayerCapture.transform.position = new Vector3(-25 + i * 8.5f, -54, -1);
            PlayerCapture.SetActive(false);
            PlayerCapture.GetComponent<BoxCollider>().enabled = false;
            Player1.Add(PlayerCapture);

            GameObject EnemyCapture = Instantiate(captureIndicator);
            EnemyCapture.GetComponent<BoxCollider>().enabled = false;
            EnemyCapture.name = "EnemyCapture" + i.ToString();
            EnemyCapture.transform.position = new Vector3(29 - i * 8.5f, 50, -1);
            EnemyCapture.SetActive(false);
            EnemyCapture.GetComponent<BoxCollider>().enabled = false;
            Player2.Add(EnemyCapture);

        }
    }

    /// <summary>
    /// The order matters. The arrays must exist before GenerateBoard fills them, and the commanders
    /// must be placed before FirstTurn reads Commander1's column. GameObject.Find skips inactive
    /// objects, so the win texts are found while still active, then hidden, and Update reactivates
    /// them through these stored references.
    /// </summary>
    void Start() {
        boardSpace = new Vector3[boardWidth,boardLength];
        field = new int[boardWidth, boardLength];
        GenerateBoard();
        placeCommanders();
        placeArmies();
        placeCaptures();
        placeFlags();
        FirstTurn();
        Player1Text = GameObject.Find("Player1Wins");
        Player2Text = GameObject.Find("Player2Wins");
        ComputerText = GameObject.Find("ComputerWins");
        YouText = GameObject.Find("YouWin");
        WinsText = GameObject.Find("WinsText");

        Player1Text.SetActive(false);
        Player2Text.SetActive(false);
        ComputerText.SetActive(false);
        YouText.SetActive(false);
        WinsText.SetActive(false);
    }

    /// <summary>
    /// Runs every frame once a win flag is set, re-showing the text and re-disabling all colliders
    /// each time. Without the AI toggle, the Player1 and Player2 texts are used; with it, the You
    /// and Computer texts are used. If both flags are true, Player 1's branch is taken.
    /// </summary>
    void Update()
    {
        if (player1Wins && !Player2AI.GetComponent<Toggle>().isOn) {
            Player1Text.SetActive(true);
            WinsText.SetActive(true);
            foreach (GameObject obj in Player1) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
            foreach (GameObject obj in Player2) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
        } else if (player2Wins && !Player2AI.GetComponent<Toggle>().isOn) {
            Player2Text.SetActive(true);
            WinsText.SetActive(true);
            foreach (GameObject obj in Player1) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
            foreach (GameObject obj in Player2) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
        } else if (player1Wins && Player2AI.GetComponent<Toggle>().isOn) {
            YouText.SetActive(true);
            WinsText.SetActive(true);
            foreach (GameObject obj in Player1) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
            foreach (GameObject obj in Player2) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
        } else if (player2Wins && Player2AI.GetComponent<Toggle>().isOn) {
            ComputerText.SetActive(true);
            WinsText.SetActive(true);
            foreach (GameObject obj in Player1) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
            foreach (GameObject obj in Player2) {
                obj.GetComponent<BoxCollider>().enabled = false; 
            }
        }
    }
}
