using UnityEngine;

public class FindMove : MonoBehaviour
{
    board _board;

    // Start is called before the first frame update
    void Start()
    {
        // GetComponent by string with as yields null if no component named board exists.
        _board = GameObject.Find("GameBoard_unmodified").GetComponent("board") as board;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Moves() {
    }

}
