/*
 * Handles the menu controls: restarting the scene, showing or hiding the rules text, and switching
 * either side between human and AI control. Start looks up the board component by object and type
 * name. The two AI toggles then turn the BoxCollider on each object in its Player1 or Player2
 * collection off or on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
    board _board;
    public GameObject RuleText;
    public GameObject Player2AI;
    public GameObject Player1AI;

    void Start()
    {
        _board = GameObject.Find("GameBoard_unmodified").GetComponent("board") as board;
    }


    // Update is called once per frame
    void Update()
    {

    }

    public void NewGame()
    {
        // Reloads the scene at build index 0, which runs every Start again and rebuilds the board
        // from scratch.
        SceneManager.LoadScene(0);
    }

    public void Rules()
    {
        // Flips the rules panel each time it is called, whatever state it is in.
        if (!RuleText.activeInHierarchy)
        {
            RuleText.SetActive(true);
        }
        else
        {
            RuleText.SetActive(false);
        }
    }

    public void UseAIOpponent()
    {
        // Toggle on disables every Player2 collider and toggle off re-enables them. This ignores
        // whose turn it is, so it can override the collider states that turn switching set.
        if (Player2AI.GetComponent<Toggle>().isOn)
        {
            Debug.Log("AI On");
            foreach (GameObject i in _board.Player2)
            {
                i.GetComponent<BoxCollider>().enabled = false;
            }
        }
        else
        {
            Debug.Log("AI off");
            foreach (GameObject i in _board.Player2)
            {
                i.GetComponent<BoxCollider>().enabled = true;
                Debug.Log(i.GetComponent<BoxCollider>().enabled);
            }
        }
    }

    public void UseAIPlayer()
    {
        if (Player1AI.GetComponent<Toggle>().isOn)
        {
            foreach (GameObject i in _board.Player1)
            {
                i.GetComponent<BoxCollider>().enabled = false;
            }
        }
        else
        {
            foreach (GameObject i in _board.Player1)
            {
                i.GetComponent<BoxCollider>().enabled = true;
            }
        }
    }
}
