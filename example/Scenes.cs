/*
 * Registers builders for scenes 0 and 1, which create the named objects and the board's field
 * values that the game's scripts expect. A builder runs only when SceneManager.LoadScene is
 * called, after the object list and the frame loop's state are cleared, so its objects make up the
 * whole scene. Scripts get their Start in the first frame after building, so every field set here
 * is in place before Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The two scenes as the scripts look them up by name, with the board's inspector values.
public static class Scenes
{
    public static void AddToBuildSettings()
    {
        // Assigning by index overwrites any earlier builder, so repeated loads register the same
        // two.
        SceneManager.AddToBuildSettings(0, BuildGame);
        SceneManager.AddToBuildSettings(1, BuildOlderBoard);
    }

    // Scene 0: the board script, its tokens, the texts, the menu and the computer opponent.
    static void BuildGame()
    {
        // Camera.main returns the first active camera, which Commands uses to place the mouse.
        new GameObject("Main Camera").AddComponent<Camera>();
        // These objects have no components; they exist only so that lookups by name find them.
        foreach (string text in new[] { "Player1Wins", "Player2Wins", "ComputerWins", "YouWin", "WinsText" })
        {
            new GameObject(text);
        }
        GameObject ruleText = new GameObject("RuleText");
        // Because GameObject.Find skips inactive objects, RuleText reaches the menu only through
        // its field.
        ruleText.SetActive(false);
        GameObject player1AI = new GameObject("Player1AI");
        // A new Toggle starts with isOn false, and the toggle command flips it.
        player1AI.AddComponent<Toggle>();
        GameObject player2AI = new GameObject("Player2AI");
        player2AI.AddComponent<Toggle>();

        GameObject aiController = new GameObject("AI_Controller");
        // Both AI scripts share one object, which the board receives as AI_Controller.
        aiController.AddComponent<AI>();
        aiController.AddComponent<FindMove>();
        GameObject attackSound = new GameObject("AttackSound");
        attackSound.AddComponent<AudioSource>();
        GameObject cornerPoint = new GameObject("CornerPoint");
        cornerPoint.transform.position = new Vector3(-25, 40, 0);

        GameObject gameBoard = new GameObject("GameBoard_unmodified");
        gameBoard.transform.localScale = new Vector3(25, 25, 1);
        board board = gameBoard.AddComponent<board>();
        board.boardWidth = 5;
        board.boardLength = 8;
        board.nCaptures = 5;
        board.nFlags = 3;
        // The lists are given empty rather than left null.
        board.Player1 = new List<GameObject>();
        board.Player2 = new List<GameObject>();
        board.Player2AI = player2AI;
        board.cornerPoint = cornerPoint;
        board.attackSound = attackSound;
        board.AI_Controller = aiController;

        // The commanders keep enabled colliders, so drag commands can reach them.
        Token<TokenMovement>("Commander1", new Vector3(0, -60, 0));
        Token<TokenMovement>("Commander2", new Vector3(0, 60, 0));
        // The originals that the board clones stand off the screen, out of the mouse's reach.
        Token<TokenMovement>("Soldier1", new Vector3(-60, -40, 0)).GetComponent<BoxCollider>().enabled = false;
        Token<TokenMovement>("Soldier2", new Vector3(-60, 40, 0)).GetComponent<BoxCollider>().enabled = false;
        Token<TokenMovement>("CaptureIndicator", new Vector3(-60, 0, 0)).GetComponent<BoxCollider>().enabled = false;
        foreach (string name in new[] { "Flag1", "Flag2" })
        {
            // Both flags share one off-screen spot. Their scale of 7 makes the Renderer bounds
            // extend 3.5 units each way.
            GameObject flag = Token<TokenMovement>(name, new Vector3(-60, -20, 0));
            flag.GetComponent<BoxCollider>().enabled = false;
            flag.transform.localScale = new Vector3(7, 7, 1);
            flag.AddComponent<Renderer>();
            flag.AddComponent<FlagIndicator>();
        }

        // The menu gets its objects through fields, including the inactive RuleText.
        Menu menu = new GameObject("Menu").AddComponent<Menu>();
        menu.RuleText = ruleText;
        menu.Player1AI = player1AI;
        menu.Player2AI = player2AI;
    }

    // Scene 1: the older GameBoard script and its own tokens.
    static void BuildOlderBoard()
    {
        new GameObject("Main Camera").AddComponent<Camera>();
        new GameObject("WinnerText");
        new GameObject("LoserText");

        GameObject gameBoard = new GameObject("GameBoard");
        gameBoard.transform.localScale = new Vector3(25, 25, 1);
        // This board takes the same field values as scene 0's board, but has no token lists or AI.
        GameBoard board = gameBoard.AddComponent<GameBoard>();
        board.boardWidth = 5;
        board.boardLength = 8;
        board.nCaptures = 5;
        board.nFlags = 3;

        Token<Commander>("Commander Token", new Vector3(-30, -90, 0));
        Token<Commander>("Enemy Commander Token", new Vector3(-30, 10, 0));
        // The tag lets FindGameObjectsWithTag("soldier") return both soldiers.
        Token<Soldier>("Soldier Token", new Vector3(-30, -70, 0)).tag = "soldier";
        Token<Soldier>("Enemy Soldier Token", new Vector3(-30, -10, 0)).tag = "soldier";
        // At the default scale of 1, this enabled collider is a one-unit box that TokenAt can hit.
        new GameObject("Capture").AddComponent<BoxCollider>().transform.position = new Vector3(-30, -40, 0);
        foreach (string name in new[] { "PlayerFlag", "EnemyFlag" })
        {
            GameObject flag = new GameObject(name);
            // These flags have no collider, so no drag reaches them.
            flag.transform.position = new Vector3(-45, -40, 0);
            flag.transform.localScale = new Vector3(7, 7, 1);
            flag.AddComponent<Renderer>();
        }
    }

    // A token ten units a side that the mouse can pick up by its box collider.
    static GameObject Token<T>(string name, Vector3 position) where T : Component, new()
    {
        // The GameObject constructor has already added the Transform, so position and scale can be
        // set at once. T is added before BoxCollider, and the new() constraint is required by
        // AddComponent.
        GameObject token = new GameObject(name);
        token.transform.position = position;
        token.transform.localScale = new Vector3(10, 10, 1);
        token.AddComponent<T>();
        token.AddComponent<BoxCollider>();
        return token;
    }
}
