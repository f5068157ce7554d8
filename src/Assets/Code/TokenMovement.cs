using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Drags board tokens with the mouse and writes every accepted move into _board.field. The cell
/// codes are 2 for a player 1 soldier, -2 for a player 2 soldier, 1 and -1 for the commanders, and
/// 0 for empty. Player 1 soldiers advance toward row 1 and player 2 soldiers toward row 6, where
/// flags are taken. Ownership is read from names, so "Soldier1", "Soldier2", "Commander1",
/// "Commander2", "PlayerCapture" and "EnemyCapture" must stay intact.
/// </summary>
public class TokenMovement : MonoBehaviour
{
    //Variable declaration section
    private Vector3 originalPosition;
    /// <summary>
    /// This holds the token's screen depth from OnMouseDown, reused by OnMouseDrag so the token
    /// stays at that distance from the camera.
    /// </summary>
    private Vector3 screenPoint;
    private Vector3 offset;

    private float MinDistance;

    /// <summary>
    /// These are the start and end of the recruit slide. Update lerps toward EndingPoint and snaps
    /// to it on arrival.
    /// </summary>
    private Vector3 startingPoint;
    private Vector3 EndingPoint;

    /// <summary>
    /// This is the clone that Update slides into place. Only the AI branch of
    /// populateSoldierImmediate sets it.
    /// </summary>
    private GameObject soldier;

    private board _board;

    /// <summary>
    /// This is the grid column, and the move checks treat 0 and 4 as the edges. It must name the
    /// cell this token occupies, since every move reads and clears field[x, y].
    /// </summary>
    public int x;
    /// <summary>
    /// This is the grid row, and the move checks treat 1 and 6 as the edges. Those rows are the
    /// flag rows for player 1 and player 2 soldiers.
    /// </summary>
    public int y;

    public int bestMoveValue;

    private bool delay = false;

    private bool recruiting = false;

    private float ElapsedTime;
    private float FinishTime;
    // Start is called before the first frame update
    void Start()
    {
        //This finds the scripts needed to calculate the minimum
        //distance to snap the soldier into its new postition
        _board = GameObject.Find("GameBoard_unmodified").GetComponent("board") as board;
        // This is the snap radius in world units around a tile centre, scaled by half the board's
        // x scale. Example: Sqrt(0.496586) is about 0.7047, so with a board scale of 2 a drop
        // within about 0.70 of a centre counts as on that tile. GameBoard_unmodified must be
        // active when Start runs.
        MinDistance = Mathf.Sqrt(0.496586f) * (_board.transform.localScale.x/2f);
    }

    //This method adds a player1 flag into the board
    public void addPlayer1Flag()
    {
        // Shows the first hidden flag marker in Player1, so shown markers and player1FlagCount
        // rise together. If every flag marker is already shown, nothing changes, not even the
        // count. A win is set only when the count equals nFlags exactly.
        foreach(var item in _board.Player1)
        {
            //Makes sure that its it a flag and makes
            //the flag visible
            if (!item.activeInHierarchy && item.name.Contains("Flag"))
            {
                item.SetActive(true);
                _board.player1FlagCount++;

                //Check to see if the player has won
                if(_board.player1FlagCount == _board.nFlags)
                {
                    _board.player1Wins = true;
                }
                break;
            }
        }
    }

    /// <summary>
    /// This mirrors addPlayer1Flag for Player2 and player2FlagCount.
    /// </summary>
    public void addPlayer2Flag()
    {
        foreach (var item in _board.Player2)
        {
            //Makes sure that its it a Flag and makes
            //the flag visible
            if (!item.activeInHierarchy && item.name.Contains("Flag"))
            {
                item.SetActive(true);
                _board.player2FlagCount++;

                //Check to see if the player has won
                if (_board.player2FlagCount == _board.nFlags)
                {
                    _board.player2Wins = true;
                }
                break;
            }
        }
    }

    /// <summary>
    /// Capture markers work like flags, but spending a capture hides its marker and lowers
    /// player1CaptureCount. The count goes down as well as up, and the equality test with nCaptures
    /// is made on each increase.
    /// </summary>
    public void addPlayer1Capture()
    {
        foreach (var item in _board.Player1)
        {
            //Makes sure that its it a Capture and makes
            //the Capture visible
            if (!item.activeInHierarchy && item.name.Contains("Capture"))
            {
                item.SetActive(true);
                _board.player1CaptureCount++;

                //Check to see if the player has won
                if (_board.player1CaptureCount == _board.nCaptures)
                {
                    _board.player1Wins = true;
                }
                break;
            }
        }
    }

    /// <summary>
    /// This mirrors addPlayer1Capture. For the AI recruit, player2CaptureCount is lowered in Update
    /// on arrival.
    /// </summary>
    public void addPlayer2Capture()
    {
        foreach (var item in _board.Player2)
        {
            //Makes sure that its it a Capture and makes
            //the Capture visible
            if (!item.activeInHierarchy && item.name.Contains("Capture"))
            {
                item.SetActive(true);
                _board.player2CaptureCount++;

                //Check to see if the player has won
                if (_board.player2CaptureCount == _board.nCaptures)
                {
                    _board.player2Wins = true;
                }
                break;
            }
        }
    }

    //When called, this will delay the deactivation of a soldier
    //by 1.5 seconds so the audio can play when a soldier is captured
    // or jumps in for a flag
    public IEnumerator destroySoldier(List<GameObject> target, int x, int y)
    {
        // The delay gives the attack or flag sound time to play before the soldier disappears. It
        // matches populateSoldier's 1.5 s.
        yield return new WaitForSeconds(1.5f);

        //deactivate soldier 
        foreach (var item in target)
        {
            // The x and y parameters hide the fields of the same name, and each item is matched on
            // its own TokenMovement coordinates. Every entry in target therefore needs that
            // component, and every item at the cell is deactivated, not only the first.
            if(item.GetComponent<TokenMovement>().x == x && 
                item.GetComponent<TokenMovement>().y == y)
            {
                item.SetActive(false);
            }
        }

        delay = false;
    }

    //Instantly deactivate a sodlier without delay
    public void destroySoldierImmediate(List<GameObject> target, int x, int y)
    {
        //deactivate soldier
        foreach (var item in target)
        {
            // This is the same match as destroySoldier but without waiting. Callers pass the
            // already updated x and y, so it hits the defender on the landing cell.
            if (item.GetComponent<TokenMovement>().x == x &&
                item.GetComponent<TokenMovement>().y == y)
            {
                item.SetActive(false);
            }
        }
    }

    //Sets a soldier to active with a delay. 
    public IEnumerator populateSoldier(List<GameObject> target, int x, int y, int player)
    {
        // This waits the same 1.5 s as destroySoldier, so a spawn and a removal started together
        // for one cell are due at the same time.
        yield return new WaitForSeconds(1.5f);
        Debug.Log("created");

        //reactivate soldier for player1
        if (player == 1)
        {
            //Find the commander
            GameObject commander = GameObject.Find("Commander1");

            //Find the soldier1 in the sceen view
            GameObject soldier1 = GameObject.Find("Soldier1");

            //Clone it so we can insert it into the game board
            GameObject spawn = Instantiate(soldier1);

            //Move the soldier to the desired location
            spawn.transform.position = _board.boardSpace[x, y];
            // The clone copies the template's TokenMovement, so its grid fields are overwritten
            // here. Its name gains "(Clone)" but still contains "Soldier1" and "1", which the name
            // checks in OnMouseUp rely on. The template is found with GameObject.Find, which
            // returns only active objects.
            spawn.GetComponent<TokenMovement>().x = x;
            // The collider is switched off below and comes back only when the owning commander
            // stands in the same column x. Otherwise this method leaves the new soldier
            // unclickable.
            spawn.GetComponent<TokenMovement>().y = y;

            //While the soldier is respawning, make it not interactible
            spawn.GetComponent<BoxCollider>().enabled = false;

            //Re-enable the soldier
            spawn.SetActive(true);

            //Move the token in the 2d board class
            _board.field[x, y] = 2;

            //Add it to the list
            target.Add(spawn);

            //Place a delay on interactions 
            delay = true;

            //If the commander is in the same column as the tile the soldier
            //reappears at, make the soldier interactible again.
            if(commander.GetComponent<TokenMovement>().x == x)
                spawn.GetComponent<BoxCollider>().enabled = true;

        }

        //Reactivate soldier for player 2
        else if(player == 2)
        {
            //Find the commander
            GameObject commander = GameObject.Find("Commander2");

            //Find the soldier2 in the sceen view
            GameObject soldier2 = GameObject.Find("Soldier2");
            soldier2.SetActive(true);

            //Clone it so we can insert it into the game board
            GameObject spawn = Instantiate(soldier2);

            //Move the soldier to the desired location
            spawn.transform.position = _board.boardSpace[x, y];
            // This is the player 2 counterpart: it clones Soldier2, writes -2, and Commander2's
            // column decides whether the collider comes back.
            spawn.GetComponent<TokenMovement>().x = x;
            spawn.GetComponent<TokenMovement>().y = y;

            //While the soldier is respawning, make it not interactible
            spawn.GetComponent<BoxCollider>().enabled = false;

            //Re-enable the soldier
            spawn.SetActive(true);

            //Move the token in the 2d board class
            _board.field[x, y] = -2;

            //Add it to the list
            target.Add(spawn);

            //Place a delay on interactions 
            delay = true;

            //If the commander is in the same column as the tile the soldier
            //reappears at, make the soldier interactible again.
            if (commander.GetComponent<TokenMovement>().x == x)
                spawn.GetComponent<BoxCollider>().enabled = true;
        }
    }

    //Instantly set a soldier to active 
    public void populateSoldierImmediate(List<GameObject> target, int x, int y, int player)
    {
        // Spawns without waiting. Player 1, and player 2 with the Player2AI toggle off, get the
        // soldier placed directly. With the toggle on, the clone starts at Commander2 and Update
        // slides it into place. Any player value other than 1 or 2 does nothing.
        Debug.Log("created");

        //reactivate soldier for player1
        if (player == 1)
        {
            //Find the soldier1 in the sceen view
            GameObject soldier1 = GameObject.Find("Soldier1");

            //Clone it so we can insert it into the game board
            GameObject spawn = Instantiate(soldier1);

            //Move the soldier to the desired location
            spawn.transform.position = _board.boardSpace[x, y];
            spawn.GetComponent<TokenMovement>().x = x;
            spawn.GetComponent<TokenMovement>().y = y;

            //While the soldier is respawning, make it not interactible
            spawn.GetComponent<BoxCollider>().enabled = false;

            //Re-enable the soldier
            spawn.SetActive(true);

            //Move the token in the 2d board class
            _board.field[x, y] = 2;

            //Add it to the list
            target.Add(spawn);

            //Place a delay on interactions 
            delay = true;
        }

        //Reactivate soldier for player 2 if the toggle for the
        //respective player is set to false
        else if (player == 2 && !_board.Player2AI.GetComponent<Toggle>().isOn)
        {
            //Find the soldier2 in the sceen view
            GameObject soldier2 = GameObject.Find("Soldier2");
            soldier2.SetActive(true);

            //Clone it so we can insert it into the game board
            GameObject spawn = Instantiate(soldier2);

            //Move the soldier to the desired location
            spawn.transform.position = _board.boardSpace[x, y];
            spawn.GetComponent<TokenMovement>().x = x;
            spawn.GetComponent<TokenMovement>().y = y;

            //While the soldier is respawning, make it not interactible
            spawn.GetComponent<BoxCollider>().enabled = false;

            //Re-enable the soldier
            spawn.SetActive(true);

            //Move the token in the 2d board class
            _board.field[x, y] = -2;

            //Add it to the list
            target.Add(spawn);

            //Place a delay on interactions 
            delay = true;
        }

        //Reactivate soldier at the commander position for player 2 if the 
        //respective player's toggle is set to true
        else if (player == 2 && _board.Player2AI.GetComponent<Toggle>().isOn)
        {
            //Find the soldier2 in the sceen view
            GameObject soldier2 = GameObject.Find("Soldier2");
            soldier2.SetActive(true);

            //Clone it so we can insert it into the game board
            GameObject spawn = Instantiate(soldier2);

            //Move the soldier to the commander's current position
            //This will trigger an animation
            startingPoint = GameObject.Find("Commander2").transform.position;
            EndingPoint = _board.boardSpace[x, y];
            // The clone starts on Commander2, but x and y already name the destination cell, and
            // field is written before the slide ends. The cell therefore counts as taken at once.
            spawn.transform.position = startingPoint;
            spawn.GetComponent<TokenMovement>().x = x;
            spawn.GetComponent<TokenMovement>().y = y;

            //While the soldier is respawning, make it not interactible
            spawn.GetComponent<BoxCollider>().enabled = false;

            //Re-enable the soldier
            spawn.SetActive(true);
            // Only one recruit is animated per TokenMovement. Another call before arrival replaces
            // soldier and EndingPoint, and the earlier clone stays wherever it had reached.
            soldier = spawn;

            //Set the varaibles needed to move the soldier to its respective position
            recruiting = true;
            // ElapsedTime restarts for every recruit, and FinishTime is the number of seconds
            // until T in Update reaches 1.
            ElapsedTime = 0;
            FinishTime = 30;

            //Move the token in the 2d board class
            _board.field[x, y] = -2;

            //Add it to the list
            target.Add(spawn);

            //Place a delay on interactions 
            delay = true;
        }
    }

    void Update()
    {
        //When the AI moves to recruit a soldier, this will move the soldier from the commander
        //to its respective position on the graph
        if(recruiting)
        {
            //Setup the speed the soldier will move to its location
            ElapsedTime += Time.deltaTime;
            // T rises from 0 to 1 over FinishTime seconds, but Lerp starts from the current
            // position each frame, so the recruit covers a growing share of the remaining gap. At
            // 60 fps, one second in, T is about 1/30, so each frame closes roughly 3% of what is
            // left. Lerp clamps T, so at 30 s the soldier lands exactly.
            float T = ElapsedTime / FinishTime;
            soldier.transform.position = Vector3.Lerp(soldier.transform.position, EndingPoint, T);

            //Wait until it the two coordinates to be within parity.
            //When this happens, we know the soldier reached its target
            //so we disable animation and place the soldier into position.
            if(Mathf.Abs(soldier.transform.position.x - EndingPoint.x) < 0.1f)
            {
                if(Mathf.Abs(soldier.transform.position.y - EndingPoint.y) < 0.1f)
                {
                    //Move the soldier to its exact position
                    soldier.transform.position = EndingPoint;
                    // For the animated recruit, the capture is spent and the turn passes only
                    // here, on arrival. The AI branch of populateSoldierImmediate does neither, so
                    // moving these lines would change when the AI gets its next turn.
                    recruiting = false;

                    //Reduce the total amount of captures the AI has
                    _board.player2CaptureCount--;

                    //use this as a delay and make the AI move
                    _board.NextTurn();
                }
            }
        }
    }


    private void OnMouseDown()
    {
        // Input is taken only when the side to move has its AI toggle off. Both toggles are looked
        // up by name on every call, so they must stay active to be found.
        if ((_board.Player1Turn && !GameObject.Find("Player1AI").GetComponent<Toggle>().isOn) || 
           (!_board.Player1Turn && !GameObject.Find("Player2AI").GetComponent<Toggle>().isOn))
        {
            //Get the original position of the token
            originalPosition = gameObject.transform.position;

            //Now figure out coordinates of the token based
            //off the camera's point of view
            screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
            // The grab offset keeps the pressed point under the cursor instead of jumping the
            // token's centre to it. screenPoint.z keeps the drag at the token's depth from the
            // camera.
            offset = gameObject.transform.position -
                Camera.main.ScreenToWorldPoint(new Vector3(
                    Input.mousePosition.x,
                    Input.mousePosition.y,
                    screenPoint.z));
        }
    }

    private void OnMouseDrag()
    {
        // This uses the same guard as OnMouseDown, so a drag only follows the cursor when a press
        // on the same turn set offset and screenPoint.
        if ((_board.Player1Turn && !GameObject.Find("Player1AI").GetComponent<Toggle>().isOn)  || 
            (!_board.Player1Turn && !GameObject.Find("Player2AI").GetComponent<Toggle>().isOn))
        {
            //Get the current mouse position
            Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x,
                Input.mousePosition.y, screenPoint.z);

            //Move that new mouse position around the screen
            Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint)+offset;

            //Set the object to the new position
            transform.position = currentPosition;
        }

    }

    //This is where the majority of the logic is held
    private void OnMouseUp()
    {
        if ((_board.Player1Turn && !GameObject.Find("Player1AI").GetComponent<Toggle>().isOn) ||
           (!_board.Player1Turn && !GameObject.Find("Player2AI").GetComponent<Toggle>().isOn))
        {
            //If the token is a soldier token, this is the logic used 
            //to move it around. 
            if (transform.name.Contains("Soldier"))
            {
                //This is just to get rid of some annoying bugs where
                //the token would move a little bit when the mouse button
                //is released after the token is snapped into place
                if (Vector3.Distance(transform.position, 
                    _board.boardSpace[x, y]) < MinDistance)
                {
                    // A drop close to its own cell counts as no move, so field is untouched and
                    // the turn does not pass.
                    transform.position = _board.boardSpace[x, y];
                }

                //Is the token on the far right edge? IF not,
                //does the space to the immediate right of the token
                //contain an empty space? And if that's true, then
                //is the mouse currently on that square?
                else if(x != 4 && 
                    _board.field[x+1, y]==0 && 
                    Vector3.Distance(transform.position,
                    _board.boardSpace[x + 1, y]) < MinDistance)
                {
                    //Move the token sprite into the position that was found
                    //earlier by adding 1 to x.
                    transform.position = _board.boardSpace[x + 1, y];

                    //Remove the token in the previous position from the 2D board.
                    _board.field[x, y] = 0;
                    // This must come after the old cell is cleared. Clearing after the index
                    // change would wipe the destination instead of the cell just left.
                    x += 1;

                    //Determine if the token should be updated
                    //as a player2 token (-2) or a player1 token (2).
                    if (transform.name.Contains("1"))
                    {
                        // Ownership comes from the name: anything containing "1", including
                        // "Soldier1(Clone)", is written as player 1.
                        _board.field[x, y] = 2;
                    }

                    else
                    {
                        _board.field[x, y] = -2;
                    }

                    // field already holds the move when NextTurn is called. A move that matches no
                    // branch never reaches this call, so the turn stays.
                    _board.NextTurn();

                }

                //IF not, is the token on the far left edge? 
                //If so does the mouse's position intersect with the tile
                else if (x != 0 && _board.field[x-1, y]==0 && Vector3.Distance(
                     transform.position, _board.boardSpace[x - 1, y]) < MinDistance)
                {

                    //Move the token sprite into the position that was found
                    //earlier by subtracting 1 from x.
                    transform.position = _board.boardSpace[x - 1, y];

                    //Remove the token in the previous position from the 2D board.
                    _board.field[x, y] = 0;
                    x -= 1;

                    //Determine if the token should be updated
                    //as a player2 token (-2) or a player1 token (2).
                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2;
                    }

                    else
                    {
                        _board.field[x, y] = -2;
                    }

                    _board.NextTurn();
                }

                //If the token is a player 1 token and its not at the far top edge
                //does the square right above our current position have an empty tile
                //in the 2D array? And if  so, is our mouse position over that tile
                else if (transform.name.Contains("Soldier1") && 
                    y != 1 &&
                    _board.field[x, y-1] == 0 && Vector3.Distance(
                    transform.position, _board.boardSpace[x, y-1]) < MinDistance)
                {

                    //Place the token in the new sqaure found above
                    //subtract 1 from y to accomplish this
                    transform.position = _board.boardSpace[x, y-1];

                    //Remove the token in the old square from the 2D array
                    _board.field[x, y] = 0;
                    // Only Soldier1 advances, by lowering y toward row 1. Sideways steps above are
                    // open to soldiers of both players.
                    y -= 1;

                    //Determine if the token should be updated
                    //as a player2 token (-2) or a player1 token (2).
                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2;

                        //Check to see if the new position is on the flag tile
                        if(y == 1)
                        {
                            addPlayer1Flag();
                            // Both coroutines wait 1.5 s and get x and y by value, so they act on
                            // this landing cell even though NextTurn runs at once. Until then
                            // field[x, y] stays 2 and the player 1 soldier stays visible. After
                            // that, a player 2 soldier is spawned on this cell with code -2 and
                            // the player 1 soldier there is deactivated.
                            StartCoroutine(populateSoldier(_board.Player2, x, y, 2));
                            StartCoroutine(destroySoldier(_board.Player1, x, y));
                        }

                    }

                    else
                    {
                        _board.field[x, y] = -2;
                    }

                    _board.NextTurn();
                }

                

                //If the token is a player 2 token and its not at the far bottom edge
                //does the square right bellow our current position have an empty tile
                //in the 2D array? And if  so, is our mouse position over that tile
                else if (transform.name.Contains("Soldier2") && 
                    y != 6 &&
                    _board.field[x, y + 1] == 0 && Vector3.Distance(
                    transform.position, _board.boardSpace[x, y + 1]) < MinDistance)
                {

                    //Place the token in the new sqaure found below
                    //add 1 to y to accomplish this
                    transform.position = _board.boardSpace[x, y + 1];

                    //Remove the token in the old square from the 2D array
                    _board.field[x, y] = 0;
                    // Player 2 soldiers advance by raising y toward row 6. Their flag is taken
                    // there.
                    y += 1;

                    //Determine if the token should be updated
                    //as a player2 token (-2) or a player1 token (2).
                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2;
                    }

                    else
                    {
                        _board.field[x, y] = -2;

                        //Check to see if the new position is on the flag tile
                        if (y == 6)
                        {
                            addPlayer2Flag();
                            // This mirrors the player 1 flag case. After 1.5 s a player 1 soldier
                            // takes this row 6 cell with code 2, and the player 2 soldier standing
                            // there is deactivated.
                            StartCoroutine(populateSoldier(_board.Player1, x, y, 1));
                            StartCoroutine(destroySoldier(_board.Player2, x, y));
                        }
                    }

                    _board.NextTurn();
                }

                //The token should not be on the far right edge
                //or the top far edge.

                //Is the diagnol top right tile of our current position 
                //occupied by a token from other player and not from our own
                //From the 2D array?
                //Is our mouse position over that tile
                else if(x != 4 && y != 1 && 
                    _board.field[x, y] != _board.field[x + 1, y - 1] && 
                    _board.field[x + 1, y - 1] != 0 && 
                    Vector3.Distance(transform.position, _board.boardSpace[x + 1, y - 1]) < MinDistance)
                {
                    //The thoken will be moved to that sqare
                    //and the variable x will be added to one
                    //while y will subtract one
                    transform.position = _board.boardSpace[x + 1, y - 1];
                    // A diagonal is taken only when the target cell is non-zero and holds a
                    // different code from this cell. The step therefore always lands on an
                    // occupied cell, and the sound and removal below follow.
                    _board.field[x, y] = 0;
                    x += 1;
                    y -= 1;

                    //Play our attack sound since we are going to
                    //make a capture or jump into flag
                    _board.attackSound.GetComponent<AudioSource>().Play();

                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2; 
                        // A forward diagonal onto row 1 is a flag, not a capture. The defender
                        // there is removed at once, and the delayed hand-over of the cell follows.
                        if(y != 1)
                        {
                            // The defender is found in Player2 by the new x and y, which is why
                            // the indices were updated before this call.
                            addPlayer1Capture();
                            destroySoldierImmediate(_board.Player2, x, y);
                        }

                        //if the token arrived on a flag tile, then
                        //create a new soldier in place of the last 
                        //position. Destroy the other player's token
                        //on the tile it arrived at tile.
                        else
                        {
                            addPlayer1Flag();
                            destroySoldierImmediate(_board.Player2, x, y);
                            StartCoroutine(populateSoldier(_board.Player2, x, y, 2));
                            StartCoroutine(destroySoldier(_board.Player1, x, y));
                            
                        }

                    }

                   
                    else
                    {
                        // A player 2 soldier moving up diagonally always scores a capture. Row 1
                        // is a flag row only for player 1.
                        _board.field[x, y] = -2;
                        addPlayer2Capture();
                        destroySoldierImmediate(_board.Player1, x, y);
                    }

                    

                    _board.NextTurn();
                }

                //Is the diagnol top left tile of our current position 
                //occupied by a token from other player and not from our own
                //From the 2D array?
                //Is our mouse position over that tile
                else if (x != 0 && y != 1 &&
                    _board.field[x, y] != _board.field[x - 1, y - 1] &&
                    _board.field[x - 1, y - 1] != 0 &&
                    Vector3.Distance(transform.position, _board.boardSpace[x - 1, y - 1]) < MinDistance)
                {
                    //The thoken will be moved to that sqare
                    //and the variable x will be subtract by one
                    //while y will subtract one
                    transform.position = _board.boardSpace[x - 1, y - 1];
                    _board.field[x, y] = 0;
                    x -= 1;
                    y -= 1;

                    //Play our attack sound since we are going to
                    //make a capture or jump into flag
                    _board.attackSound.GetComponent<AudioSource>().Play();

                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2;

                        if (y != 1)
                        {
                            addPlayer1Capture();
                            destroySoldierImmediate(_board.Player2, x, y);
                        }

                        //if the token arrived on a flag tile, then
                        //create a new soldier in place of the last 
                        //position. Destroy the other player's token
                        //on the tile it arrived at tile.
                        else
                        {
                            destroySoldierImmediate(_board.Player2, x, y);
                            addPlayer1Flag();
                            StartCoroutine(populateSoldier(_board.Player2, x, y, 2));
                            StartCoroutine(destroySoldier(_board.Player1, x, y));
                        }

                    }

                    else
                    {
                        _board.field[x, y] = -2;
                        addPlayer2Capture();
                        destroySoldierImmediate(_board.Player1, x, y);
                    }


                    _board.NextTurn();
                }

                //The token should not be on the far right edge
                //or the bottom far edge.

                //Is the diagnol bottom right tile of our current position 
                //occupied by a token from other player and not from our own
                //From the 2D array?
                //Is our mouse position over that tile
                else if (x != 4 && y != 6 && 
                    _board.field[x, y] != _board.field[x + 1, y + 1] && 
                    _board.field[x + 1, y + 1] != 0 && 
                    Vector3.Distance(transform.position, _board.boardSpace[x + 1, y + 1]) < MinDistance)
                {
                    //The thoken will be moved to that sqare
                    //and the variable x will be added by one
                    //while y will add one
                    transform.position = _board.boardSpace[x + 1, y + 1];
                    _board.field[x, y] = 0;
                    x += 1;
                    y += 1;

                    //Play our attack sound since we are going to
                    //make a capture or jump into flag
                    _board.attackSound.GetComponent<AudioSource>().Play();

                    // A player 1 soldier moving down diagonally always scores a capture, even on
                    // row 6. Only player 2 takes a flag on that row.
                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2;
                        addPlayer1Capture();
                        destroySoldierImmediate(_board.Player2, x, y);
                    }

                    

                    else
                    {
                        _board.field[x, y] = -2;
                        // For player 2, a diagonal onto row 6 is a flag. The defender is removed
                        // at once, and after 1.5 s a player 1 soldier replaces this token on the
                        // cell.
                        if (y != 6)
                        {
                            addPlayer2Capture();
                            destroySoldierImmediate(_board.Player1, x, y);
                        }

                        //if the token arrived on a flag tile, then
                        //create a new soldier in place of the last 
                        //position. Destroy the other player's token
                        //on the tile it arrived at tile.
                        else
                        {
                            destroySoldierImmediate(_board.Player1, x, y);
                            addPlayer2Flag();
                            StartCoroutine(populateSoldier(_board.Player1, x, y, 1));
                            StartCoroutine(destroySoldier(_board.Player2, x, y));
                        }
                    }
                    

                    _board.NextTurn();
                }

                //Is the diagnol bottom left tile of our current position 
                //occupied by a token from other player and not from our own
                //From the 2D array?
                //Is our mouse position over that tile
                else if (x != 0 && y != 6 &&
                    _board.field[x, y] != _board.field[x-1, y+1] && 
                    _board.field[x - 1, y + 1] != 0 && 
                    Vector3.Distance(transform.position, _board.boardSpace[x-1, y+1]) < MinDistance)
                {
                    //The thoken will be moved to that sqare
                    //and the variable x will be subtract by one
                    //while y will add one
                    transform.position = _board.boardSpace[x-1, y+1];
                    _board.field[x, y] = 0;
                    x -= 1;
                    y += 1;

                    //Play our attack sound since we are going to
                    //make a capture or jump into flag
                    _board.attackSound.GetComponent<AudioSource>().Play();

                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 2;
                        addPlayer1Capture();
                        destroySoldierImmediate(_board.Player2, x, y);
                    }

                    

                    else
                    {
                        _board.field[x, y] = -2;
                        if (y != 6)
                        {
                            addPlayer2Capture();
                            destroySoldierImmediate(_board.Player1, x, y);
                        }

                        //if the token arrived on a flag tile, then
                        //create a new soldier in place of the last 
                        //position. Destroy the other player's token
                        //on the tile it arrived at tile.
                        else
                        {
                            destroySoldierImmediate(_board.Player1, x, y);
                            addPlayer2Flag();
                            StartCoroutine(populateSoldier(_board.Player1, x, y, 1));
                            StartCoroutine(destroySoldier(_board.Player2, x, y));
                        }
                    }
                    
                    

                    _board.NextTurn();
                }

                //If none of the conditions were checked, move the token back 
                //to its original position as the player misclicked
                else
                {
                    // No move matched. The soldier returns to the centre of its recorded cell and
                    // field is unchanged.
                    transform.position = _board.boardSpace[x, y];
                    
                }
            }

            //If the token is a commander token, this is the logic used 
            //to move it around. 
            if (transform.name.Contains("Commander"))
            {
                //This is just to get rid of some annoying bugs where
                //the token would move a little bit when the mouse button
                //is released after the token is snapped into place
                if (Vector3.Distance(transform.position, _board.boardSpace[x, y]) < MinDistance)
                {
                    // Commanders only step sideways into an empty cell and never capture. Their
                    // cells hold 1 or -1. Their column also decides whether a respawned soldier
                    // gets its collider back.
                    transform.position = _board.boardSpace[x, y];
                }

                //Is the token on the far right edge? IF not,
                //does the space to the immediate right of the token
                //contain an empty space? And if that's true, then
                //is the mouse currently on that square?
                else if (x != 4 &&
                    _board.field[x + 1, y] == 0 &&
                    Vector3.Distance(transform.position,
                    _board.boardSpace[x + 1, y]) < MinDistance)
                {
                    //Move the token sprite into the position that was found
                    //earlier by adding 1 to x.
                    transform.position = _board.boardSpace[x + 1, y];

                    //Remove the token in the previous position from the 2D board.
                    _board.field[x, y] = 0;
                    x += 1;

                    //Determine if the token should be updated
                    //as a player2 token (-1) or a player1 token (1).
                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 1;
                    }

                    else
                    {
                        _board.field[x, y] = -1;
                    }

                    _board.NextTurn();

                }

                //IF not, is the token on the far left edge? 
                //If so does the mouse's position intersect with the tile
                else if (x != 0 && _board.field[x - 1, y] == 0 && Vector3.Distance(
                     transform.position, _board.boardSpace[x - 1, y]) < MinDistance)
                {

                    //Move the token sprite into the position that was found
                    //earlier by subtracting 1 from x.
                    transform.position = _board.boardSpace[x - 1, y];

                    //Remove the token in the previous position from the 2D board.
                    _board.field[x, y] = 0;
                    x -= 1;

                    //Determine if the token should be updated
                    //as a player2 token (-1) or a player1 token (1).
                    if (transform.name.Contains("1"))
                    {
                        _board.field[x, y] = 1;
                    }

                    else
                    {
                        _board.field[x, y] = -1;
                    }

                    _board.NextTurn();
                }

                //If none of the conditions were checked, move the token back 
                //to its original position as the player misclicked
                else
                {
                    transform.position = _board.boardSpace[x, y];

                }
            }

            //If this move token is a player 1 Capture, we need to determine if it should return
            //to the set or not
            if (transform.name.Contains("PlayerCapture"))
            {
                //Determine if the capture is near the position 0,6. if so, and
                //if the respective position is empty move the capture
                if (Vector3.Distance(transform.position, _board.boardSpace[0, 6]) < MinDistance
                    && _board.field[0, 6] == 0)
                {
                    //Set the capture to (0,6)
                    transform.position = _board.boardSpace[0, 6];

                    //Create a new soldier at position (0,6)
                    populateSoldierImmediate(_board.Player1,0,6,1);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    // A player 1 capture can only be placed on an empty cell of row 6. The marker
                    // is moved back to its rack and hidden, so addPlayer1Capture can show it again
                    // later. Spending it lowers the count before the turn passes.
                    gameObject.SetActive(false);

                    //Reduce the amount of player1 available captures
                    _board.player1CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();

                }

                //Determine if the capture is near the position 1,6. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[1, 6]) < MinDistance
                   && _board.field[1, 6] == 0)
                {
                    //Set the capture to (1,6)
                    transform.position = _board.boardSpace[1, 6];

                    //Create a new soldier at position (1,6)
                    populateSoldierImmediate(_board.Player1, 1, 6, 1);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player1 available captures
                    _board.player1CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();

                }

                //Determine if the capture is near the position 2,6. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[2, 6]) < MinDistance
                   && _board.field[2, 6] == 0)
                {
                    //Set the capture to (2,6)
                    transform.position = _board.boardSpace[2, 6];

                    //Create a new soldier at position (2,6)
                    populateSoldierImmediate(_board.Player1, 2, 6, 1);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player1 available captures
                    _board.player1CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();

                }

                //Determine if the capture is near the position 3,6. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[3, 6]) < MinDistance
                   && _board.field[3, 6] == 0)
                {
                    //Set the capture to (3,6)
                    transform.position = _board.boardSpace[3, 6];

                    //Create a new soldier at position (3,6)
                    populateSoldierImmediate(_board.Player1, 3, 6, 1);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player1 available captures
                    _board.player1CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //Determine if the capture is near the position 4,6. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[4, 6]) < MinDistance
                   && _board.field[4, 6] == 0)
                {
                    //Set the capture to (4,6)
                    transform.position = _board.boardSpace[4, 6];

                    //Create a new soldier at position (4,6)
                    populateSoldierImmediate(_board.Player1, 4, 6, 1);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player1 available captures
                    _board.player1CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //If the player misclicks, move the token back
                else
                {
                    // Capture markers have no grid cell, so a missed drop returns them to the rack
                    // position recorded in OnMouseDown.
                    transform.position = originalPosition;
                }

            }

            //If this move token is a player 2 Capture, we need to determine if it should return
            //to the set or not
            else if (transform.name.Contains("EnemyCapture"))
            {

                //Determine if the capture is near the position 0,1. if so, and
                //if the respective position is empty move the capture
                if (Vector3.Distance(transform.position, _board.boardSpace[0, 1]) < MinDistance
                    && _board.field[0, 1] == 0)
                {
                    //Set the capture to (0,1)
                    transform.position = _board.boardSpace[0, 1];

                    //Create a new soldier at position (0,1)
                    populateSoldierImmediate(_board.Player2, 0, 1, 2);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    // A player 2 capture can only be placed on an empty cell of row 1. This path
                    // places the soldier at once, lowers player2CaptureCount here and hides the
                    // marker for reuse.
                    gameObject.SetActive(false);

                    //Reduce the amount of player2 available captures
                    _board.player2CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //Determine if the capture is near the position 1,1. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[1, 1]) < MinDistance
                   && _board.field[1, 1] == 0)
                {
                    //Set the capture to (1,1)
                    transform.position = _board.boardSpace[1, 1];

                    //Create a new soldier at position (1,1)
                    populateSoldierImmediate(_board.Player2, 1, 1, 2);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player2 available captures
                    _board.player2CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //Determine if the capture is near the position 2,1. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[2, 1]) < MinDistance
                   && _board.field[2, 1] == 0)
                {
                    //Set the capture to (2,1)
                    transform.position = _board.boardSpace[2, 1];

                    //Create a new soldier at position (2,1)
                    populateSoldierImmediate(_board.Player2, 2, 1, 2);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player2 available captures
                    _board.player2CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //Determine if the capture is near the position 3,1. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[3, 1]) < MinDistance
                   && _board.field[3, 1] == 0)
                {
                    //Set the capture to (3,1)
                    transform.position = _board.boardSpace[3, 1];

                    //Create a new soldier at position (3,1)
                    populateSoldierImmediate(_board.Player2, 3, 1, 2);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player2 available captures
                    _board.player2CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //Determine if the capture is near the position 4,1. if so, and
                //if the respective position is empty move the capture
                else if (Vector3.Distance(transform.position, _board.boardSpace[4, 1]) < MinDistance
                   && _board.field[4, 1] == 0)
                {
                    //Set the capture to (4,1)
                    transform.position = _board.boardSpace[4, 1];

                    //Create a new soldier at position (4,1)
                    populateSoldierImmediate(_board.Player2, 4, 1, 2);

                    //Move the capture back to the set position and deactivate it
                    transform.position = originalPosition;
                    gameObject.SetActive(false);

                    //Reduce the amount of player2 available captures
                    _board.player2CaptureCount -= 1;

                    //Go the the next turn
                    _board.NextTurn();
                }

                //If the player misclicks, move the token back
                else
                {
                    transform.position = originalPosition;
                }

            }

        }

    }
}
