using UnityEngine;

public class Soldier : MonoBehaviour
{
    //square of the soldier on the board
    public int x;
    public int y;

    //whether the soldier stands in its commander's column
    public bool isActive;
}
