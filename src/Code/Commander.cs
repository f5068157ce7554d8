using UnityEngine;

public class Commander : MonoBehaviour
{
    //square of the commander on the board
    public int x;
    public int y;
}
