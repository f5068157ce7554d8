/*
 * Picks and plays moves for the computer side, whose pieces are _board.Player2 and Commander2, on
 * a grid whose columns run 0 to 4. boardEvaluation fills the shared threatField with a score for
 * each square and, 0.2 seconds later, FindSimpleMove builds two index-aligned lists: candidate
 * coroutines and their scores. It starts the lowest-scored candidate, choosing at random among
 * ties. Each move coroutine re-checks its target square, updates _board.field, the token's x/y and
 * its transform, then calls _board.NextTurn. BadMove and the opening path hand control to
 * FindDirection, which moves the commander or recruits. FindMove overwrites threatField with a
 * separate score based on distance to the enemy commander.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using UnityEngine.UI;
using System.Collections.Generic;

public class AI : MonoBehaviour {

	/// <summary>
	/// Board component found in Start. Its field grid, boardSpace positions, player lists and
	/// win/capture counters are read and written by almost every method here.
	/// </summary>
	private board _board;
	/// <summary>
	/// Rebuilt by FindSimpleMove with every Player2 "Soldier", inactive ones included, and by
	/// FindMove with only those in the commander's column. FindDirection reads whichever list was
	/// built last.
	/// </summary>
	List<GameObject> pieces;
	/// <summary>
	/// Each entry is an iterator created by calling a coroutine method. Its body does not run until
	/// it is passed to StartCoroutine, so only the one chosen candidate ever has an effect. Every
	/// Add here is paired with an Add to moveValues, so Moves[i] is scored by moveValues[i].
	/// </summary>
	List<IEnumerator> Moves;
	/// <summary>
	/// Scores for Moves. The lowest score wins, so negative values mark the preferred moves.
	/// </summary>
	List<int> moveValues;
	List<GameObject> moveOwner;
	/// <summary>
	/// Score for each square, indexed [x, y] like _board.field. It is written by boardEvaluation or
	/// FindMove and read by FindSimpleMove and FindDirection.
	/// </summary>
	int[,] threatField;
	GameObject Commander;
	GameObject EnemyCommander;
	public Transform startMarker;
	public Transform endMarker;
	/// <summary>
	/// While true, the first FindSimpleMove call may skip scoring and go straight to FindDirection.
	/// It is cleared by whichever path that first call takes, unless the game is already won.
	/// </summary>
	private bool openingMove = true;
	public float speed = 1.0F;
	private float startTime;
	private float journeyLength;
	private GameObject cap;
	private bool recruiting;
	// Use this for initialization
	void Start () {
			// The lists must exist before boardEvaluation or FindSimpleMove runs, because both
			// clear or fill them without null checks.
			Moves = new List<IEnumerator>();
			moveValues = new List<int>();
			moveOwner = new List<GameObject>();
			pieces = new List<GameObject>();
			_board = GameObject.Find("GameBoard_unmodified").GetComponent("board") as board;
			// The score grid takes the board's dimensions, so threatField[x, y] lines up with
			// _board.field[x, y].
			threatField = new int[_board.boardWidth,_board.boardLength];
			Commander = GameObject.Find("Commander2");
			EnemyCommander = GameObject.Find("Commander1");

	}

	/// <summary>
	/// Scores every square for the computer side, where lower is better. Each square starts at a
	/// base of row × -10; then every opposing soldier (field value 2) marks its own square and its
	/// diagonal neighbours. Example: an enemy soldier at (2,3) while the enemy commander is in
	/// column 2 sets (1,2), (3,2), (1,4) and (3,4) to 100 and (2,3) to -500. If the enemy commander
	/// were in column 0 instead, those four squares would become -100, unless a previous soldier
	/// already made them 100 or -500.
	/// </summary>
	public void boardEvaluation(){
			System.Array.Clear(threatField, 0, threatField.Length);
			for(int i = 0; i < _board.boardWidth; i++) {
					for(int j = 0; j < _board.boardLength; j++) {
							// Base score: row 0 gives 0 and row 6 gives -60. Because the minimum
							// wins, a move further down the board beats an otherwise equal move.
							threatField[i,j] = j * -10;
					}
			}
			for(int i = 0; i < _board.boardWidth; i++) {
					for(int j = 0; j < _board.boardLength; j++) {
							//Evaluate Square
							//Start positive edge
							if(_board.field[i,j] == 2){
								// Column 0 has no left neighbour and column 4 (next branch) has no
								// right one, so each edge branch only marks diagonals on the inner
								// side.
								if(i == 0){
									Debug.Log(EnemyCommander.GetComponent<TokenMovement>().x);
									// When the enemy soldier shares its column with the enemy
									// commander, its diagonals are set to 100 unconditionally,
									// overwriting any earlier -100 or -500. Moves onto those
									// squares then lose the minimum to almost any other candidate.
									if(i == EnemyCommander.GetComponent<TokenMovement>().x){
											threatField[i+1,j-1] = 100;
											threatField[i+1,j+1] = 100;
											// The soldier's own square becomes -500 unless another
											// soldier already marked it 100. An attack on it then
											// scores -500, below the -400 and -300 fixed scores
											// used in FindSimpleMove.
											if(threatField[i,j] != 100){
												threatField[i,j] = -500;
											}
										}
										else{
											// A -100 never replaces a 100 or a -500, but a later
											// -500 does replace a -100. So the final value of a
											// square does not depend on which soldier the loops
											// reach first, except that a 100 always wins.
											if(threatField[i+1,j-1] != 100 && threatField[i+1,j-1] != -500){
												threatField[i+1,j-1] = -100;
											}
											if(threatField[i+1,j+1] != 100 && threatField[i+1,j+1] != -500){
												threatField[i+1,j+1] = -100;
											}
											if(threatField[i,j] != 100){
												threatField[i,j] = -500;
											}
										}
								}
								else if(i == 4)
								{
										if(i == EnemyCommander.GetComponent<TokenMovement>().x){
											threatField[i-1,j-1] = 100;
											threatField[i-1,j+1] = 100;
											if(threatField[i,j] != 100){
												threatField[i,j] = -500;
											}
										}
										else{
											if(threatField[i-1,j-1] != 100 && threatField[i-1,j-1] != -500){
												threatField[i-1,j-1] = -100;
											}
											if(threatField[i-1,j+1] != 100 && threatField[i-1,j+1] != -500){
												threatField[i-1,j+1] = -100;
											}
											if(threatField[i,j] != 100){
												threatField[i,j] = -500;
											}
										}
									}
									else{
									// Interior columns mark all four diagonals, applying the same
									// 100 / -100 / -500 rules as the edge branches above.
									if(i == EnemyCommander.GetComponent<TokenMovement>().x)
									{
									  //Points adjacent to enemy commander for attack.
									  threatField[i+1,j-1] = 100;
									  threatField[i+1,j+1] = 100;
									  threatField[i-1,j-1] = 100;
									  threatField[i-1,j+1] = 100;
											if(threatField[i,j] != 100){
												threatField[i,j] = -500;
											}
									}
									else
									{
												if(threatField[i+1,j-1] != 100 && threatField[i+1,j-1] != -500){
													threatField[i+1,j-1] = -100;
												}
												if(threatField[i+1,j+1] != 100 && threatField[i+1,j+1] != -500){
													threatField[i+1,j+1] = -100;
												}
												if(threatField[i-1,j-1] != 100 && threatField[i-1,j-1] != -500){
													threatField[i-1,j-1] = -100;
												}
												if(threatField[i-1,j+1] != 100 && threatField[i-1,j+1] != -500){
													threatField[i-1,j+1] = -100;
												}
												if(threatField[i,j] != 100){
													threatField[i,j] = -500;
												}
									}
								}
							}
					}
				}
				// Dumps columns 0–4 of rows 0–7 as a tab-separated grid, one board row per line.
				Debug.Log("Threatfield after move: " + _board.moveCount + "\n" + threatField[0,0] + "\t" + threatField[1,0] + "\t" + threatField[2,0] + "\t" + threatField[3,0] + "\t" + threatField[4,0] + "\n"
				+ threatField[0,1] + "\t" + threatField[1,1] + "\t" + threatField[2,1] + "\t" + threatField[3,1] + "\t" + threatField[4,1] + "\n"
				+ threatField[0,2] + "\t" + threatField[1,2] + "\t" + threatField[2,2] + "\t" + threatField[3,2] + "\t" + threatField[4,2] + "\n"
				+ threatField[0,3] + "\t" + threatField[1,3] + "\t" + threatField[2,3] + "\t" + threatField[3,3] + "\t" + threatField[4,3] + "\n"
				+ threatField[0,4] + "\t" + threatField[1,4] + "\t" + threatField[2,4] + "\t" + threatField[3,4] + "\t" + threatField[4,4] + "\n"
				+ threatField[0,5] + "\t" + threatField[1,5] + "\t" + threatField[2,5] + "\t" + threatField[3,5] + "\t" + threatField[4,5] + "\n"
				+ threatField[0,6] + "\t" + threatField[1,6] + "\t" + threatField[2,6] + "\t" + threatField[3,6] + "\t" + threatField[4,6] + "\n"
				+ threatField[0,7] + "\t" + threatField[1,7] + "\t" + threatField[2,7] + "\t" + threatField[3,7] + "\t" + threatField[4,7]);
				// FindSimpleMove reads threatField 0.2 seconds later, so anything that rewrites
				// threatField in between (such as FindMove) changes the scores it sees.
				Invoke("FindSimpleMove",0.2f);
	}

	/// <summary>
	/// Builds the candidate list for this turn and starts the lowest-scored one. Horizontal and
	/// downward steps are generated only for active soldiers standing in the commander's column;
	/// diagonal attacks are generated the same way. Soldiers elsewhere that face an attackable
	/// square instead yield a -400 commander shift toward them. Fixed scores are -400 for shifts,
	/// -300 for a step next to an enemy that is away from the enemy commander's column, and 0 for
	/// BadMove; other candidates use the threatField value of the target square.
	/// </summary>
	public void FindSimpleMove()
	{
			// Clears all per-turn lists so that indices from the previous turn cannot pair a stale
			// coroutine with a fresh score.
			pieces.Clear();
			Moves.Clear();
			moveOwner.Clear();
			moveValues.Clear();
			GameObject player2Commander = GameObject.Find("Commander2");
			GameObject player1Commander = EnemyCommander;
			////Check soldiers
			foreach(GameObject soldier in _board.Player2){
				if(soldier.name.Contains("Soldier")){
					pieces.Add(soldier);
				}
			}
			// The integer overload of Range excludes 100, giving 0–99. The test <= 66 therefore
			// accepts 67 of the 100 values, so the opening shortcut fires about two times in
			// three.
			int randomfactor = UnityEngine.Random.Range(0,100);

			// The opening path skips scoring completely; FindDirection moves the commander or
			// recruits instead.
			if(openingMove && randomfactor <= 66){
				openingMove = false;
				FindDirection();
			}
			else if(_board.player1Wins == false && _board.player2Wins == false){
						foreach(GameObject soldier in pieces){
								// Right step: the soldier must be active, not in column 4, with an
								// empty square to its right, and in the commander's column.
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().x != 4 && _board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y] == 0 && soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
									//Max point total is 6
									if(soldier.GetComponent<TokenMovement>().x < 3){
										// Below column 3, both columns x and x+2 can be read. In
										// column 3, x+2 would be 5, so the else branch only reads
										// column x.
										bool rightOccupied = false;
										bool twoRightOccupied = false;
										// Squares (x+2, y±1) and (x, y±1) are the diagonal
										// neighbours of the destination (x+1, y). A 2 there means
										// an enemy soldier could strike the destination.
										if(_board.field[soldier.GetComponent<TokenMovement>().x + 2,soldier.GetComponent<TokenMovement>().y + 1] == 2 ||	_board.field[soldier.GetComponent<TokenMovement>().x + 2,soldier.GetComponent<TokenMovement>().y - 1] == 2)
										{
											twoRightOccupied = true;
										}

										if(_board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1] == 2 ||	_board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y - 1] == 2){
											rightOccupied = true;
										}
										// If the threatening soldier's column equals the enemy
										// commander's column, the step becomes a 0-scored BadMove.
										// Otherwise it scores -300, which beats any threatField
										// value above -300.
										if(rightOccupied || twoRightOccupied){
											if(rightOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x)
											{
												moveValues.Add(0);
												Moves.Add(BadMove());
											}
											else if(twoRightOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x + 2)
											{
												moveValues.Add(0);
												Moves.Add(BadMove());
											}
											else{
												moveValues.Add(-300);
												Moves.Add(MoveSoldierRight(soldier));
											}
										}
										else{
											// With no adjacent threat the step takes the
											// destination's score. Example: landing on an unmarked
											// square in row 4 gives -40.
											moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y]);
											Moves.Add(MoveSoldierRight(soldier));
										}
									}
									else
									{
										bool rightOccupied = false;
										if(_board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1] == 2 || _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y - 1] == 2){
											if(player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x)
											{
												moveValues.Add(0);
												Moves.Add(BadMove());
											}
											else
											{
												moveValues.Add(-300);
												Moves.Add(MoveSoldierRight(soldier));
											}
										}
										else{
											moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y]);
											Moves.Add(MoveSoldierRight(soldier));
										}
									}
								}
								// Left step mirrors the right step. Here twoLeftOccupied reads
								// column x and leftOccupied reads column x-2, and each is compared
								// with the enemy commander's column it actually read.
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().x != 0 && _board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y] == 0 && soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
									// x > 1 keeps column x-2 in range. A soldier in column 1 only
									// has column x checked.
									if(soldier.GetComponent<TokenMovement>().x > 1){
										bool leftOccupied = false;
										bool twoLeftOccupied = false;
										if(_board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1] == 2 || _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y - 1] == 2){
											twoLeftOccupied = true;
										}
										if(_board.field[soldier.GetComponent<TokenMovement>().x - 2,soldier.GetComponent<TokenMovement>().y + 1] == 2 ||	_board.field[soldier.GetComponent<TokenMovement>().x - 2,soldier.GetComponent<TokenMovement>().y - 1] == 2)
										{
											leftOccupied = true;
										}
										if(leftOccupied || twoLeftOccupied){
											if (twoLeftOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x)
											{
												moveValues.Add(0);
												Moves.Add(BadMove());
											}
											else if(leftOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x - 2)
											{
												moveValues.Add(0);
												Moves.Add(BadMove());
											}
											else{
												moveValues.Add(-300);
												Moves.Add(MoveSoldierLeft(soldier));
											}
										}
										else{
											moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y]);
											Moves.Add(MoveSoldierLeft(soldier));
										}
									}
									else{
										bool leftOccupied = false;
										if(_board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1] == 2 ||	_board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y - 1] == 2){
											if(player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x)
											{
												moveValues.Add(0);
												Moves.Add(BadMove());
											}
											else{
												moveValues.Add(-300);
												Moves.Add(MoveSoldierLeft(soldier));
											}
										}
										else{
											moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y]);
											Moves.Add(MoveSoldierLeft(soldier));
										}
									}
								}
								// Down step: row 6 is the last row a soldier can step into. The
								// threat checks below read the diagonals of the soldier's current
								// square (x±1, y±1).
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().y != 6 && _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1] == 0 && soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
										bool downOccupied = false;
										bool twoDownOccupied = false;
										// Interior columns read both sides. Column 4 reads only
										// x-1 and column 0 only x+1, so neither indexes outside
										// columns 0–4.
										if(soldier.GetComponent<TokenMovement>().x < 4 && soldier.GetComponent<TokenMovement>().x > 0){
											if(_board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y + 1] == 2 || 	_board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y - 1] == 2){
												twoDownOccupied = true;
											}
											if(_board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y + 1] == 2 || 	_board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y - 1] == 2){
												downOccupied = true;
											}
											if(downOccupied || twoDownOccupied){
												if(downOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x - 1)
												{
													moveValues.Add(0);
													Moves.Add(BadMove());
												}
												else if(twoDownOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x + 1)
												{
													moveValues.Add(0);
													Moves.Add(BadMove());
												}
												else{
													moveValues.Add(-300);
													Moves.Add(MoveSoldierDown(soldier));
												}
											}
											else{
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1]);
												Moves.Add(MoveSoldierDown(soldier));
											}
										}
										else if(soldier.GetComponent<TokenMovement>().x == 4)
										{
										// Only the left side exists in column 4, so
										// twoDownOccupied stays false and only the downOccupied
										// case can become a BadMove.
										if(_board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y + 1] == 2 || 	_board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y - 1] == 2){
											downOccupied = true;
										}
											if(downOccupied || twoDownOccupied){
												if(downOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x - 1)
												{
													moveValues.Add(0);
													Moves.Add(BadMove());
												}
												else
												{
													moveValues.Add(-300);
													Moves.Add(MoveSoldierDown(soldier));
												}
											}
											else{
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1]);
												Moves.Add(MoveSoldierDown(soldier));
											}
										}
										else if(soldier.GetComponent<TokenMovement>().x == 0)
										{
											// Only the right side exists in column 0, so
											// downOccupied stays false.
											if(_board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y + 1] == 2 || 	_board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y - 1] == 2){
												twoDownOccupied = true;
											}
											if(downOccupied || twoDownOccupied){
												if(twoDownOccupied && player1Commander.GetComponent<TokenMovement>().x == soldier.GetComponent<TokenMovement>().x + 1)
												{
													moveValues.Add(0);
													Moves.Add(BadMove());
												}
												else
												{
													moveValues.Add(-300);
													Moves.Add(MoveSoldierDown(soldier));
												}
											}
											else{
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y + 1]);
												Moves.Add(MoveSoldierDown(soldier));
											}
										}
								}
								// Attack down-right: the target square must be occupied by
								// something other than the soldier's own code. AttackDownRight
								// then acts only if the target holds 2. A soldier in the
								// commander's column gets the target's score, typically -500 on a
								// marked enemy. A soldier off that column scores a -400 commander
								// shift toward itself, unless the enemy commander stands in the
								// target column.
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().y != 6 && soldier.GetComponent<TokenMovement>().x != 4 && _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y] != _board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y + 1] && _board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y + 1] != 0){
									if(soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
												Debug.Log("attacking");
												Debug.Log(threatField[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y + 1]);
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y + 1]);
												Moves.Add(AttackDownRight(soldier));
									} else if(soldier.GetComponent<TokenMovement>().x > player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x + 1){
												// If neither shift condition holds, no entry is
												// added for this direction, so the number of entries
												// per soldier varies.
												moveValues.Add(-400);
												Moves.Add(ShiftRight());
									} else if(soldier.GetComponent<TokenMovement>().x < player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x + 1){
												moveValues.Add(-400);
												Moves.Add(ShiftLeft());
									}
								}
								else{
									// A failed direction check still adds a 0-scored BadMove. If
									// nothing scores below 0, the turn falls back to
									// FindDirection.
									moveValues.Add(0);
									Moves.Add(BadMove());
								}
								// Attack down-left, with the same rules mirrored to column x-1.
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().y != 6 && soldier.GetComponent<TokenMovement>().x != 0 && _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y] != _board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y + 1] && _board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y + 1] != 0){
									if(soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
												Debug.Log("attacking");
												Debug.Log(threatField[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y + 1]);
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y + 1]);
												Moves.Add(AttackDownLeft(soldier));
									} else if(soldier.GetComponent<TokenMovement>().x > player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x - 1){
												moveValues.Add(-400);
												Moves.Add(ShiftRight());
									} else if(soldier.GetComponent<TokenMovement>().x < player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x - 1){
												moveValues.Add(-400);
												Moves.Add(ShiftLeft());
									}
								}
								else{
									moveValues.Add(0);
									Moves.Add(BadMove());
								}
								// Upward attacks are skipped for soldiers in rows 1, 2 and 6,
								// besides the column-4 bound on the right side.
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().y != 1 && soldier.GetComponent<TokenMovement>().y != 2 && soldier.GetComponent<TokenMovement>().y != 6 && soldier.GetComponent<TokenMovement>().x != 4 &&  _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y] != _board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y - 1] && _board.field[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y - 1] != 0){
									if(soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
												Debug.Log("attacking");
												Debug.Log(threatField[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y - 1]);
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x + 1,soldier.GetComponent<TokenMovement>().y - 1]);
												Moves.Add(AttackUpRight(soldier));
									} else if(soldier.GetComponent<TokenMovement>().x > player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x + 1){
												moveValues.Add(-400);
												Moves.Add(ShiftRight());
									} else if(soldier.GetComponent<TokenMovement>().x < player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x + 1){
												moveValues.Add(-400);
												Moves.Add(ShiftLeft());
									}
								}
								else{
									moveValues.Add(0);
									Moves.Add(BadMove());
								}
								// Attack up-left, with the same rules mirrored to column x-1.
								if(soldier.activeSelf && soldier.GetComponent<TokenMovement>().y != 1 && soldier.GetComponent<TokenMovement>().y != 2 && soldier.GetComponent<TokenMovement>().y != 6 && soldier.GetComponent<TokenMovement>().x != 0 &&  _board.field[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y] != _board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y - 1] && _board.field[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y - 1] != 0){
									if(soldier.GetComponent<TokenMovement>().x == player2Commander.GetComponent<TokenMovement>().x){
												Debug.Log("attacking");
												Debug.Log(threatField[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y - 1]);
												moveValues.Add(threatField[soldier.GetComponent<TokenMovement>().x - 1,soldier.GetComponent<TokenMovement>().y - 1]);
												Moves.Add(AttackUpLeft(soldier));
									} else if(soldier.GetComponent<TokenMovement>().x > player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x - 1){
												moveValues.Add(-400);
												Moves.Add(ShiftRight());
									} else if(soldier.GetComponent<TokenMovement>().x < player2Commander.GetComponent<TokenMovement>().x && player1Commander.GetComponent<TokenMovement>().x != soldier.GetComponent<TokenMovement>().x - 1){
												moveValues.Add(-400);
												Moves.Add(ShiftLeft());
									}
								}
								else{
									moveValues.Add(0);
									Moves.Add(BadMove());
								}
						}
				// Lowest-score selection. Example: scores [-40, 0, -40, -300, -300] set min to
				// -300 at index 3, reset the ties to [3], then add 4, so the pick is 3 or 4 at
				// random.
				int moveValue = 0;
				// The first entry seeds the minimum, so this relies on at least one candidate
				// having been added.
				int min = moveValues[0];
				List<int> equalOptions = new List<int>();
				Debug.Log("Count: " + moveValues.Count);
				// Because i starts at 0, the first entry counts as a tie with itself. If nothing
				// is lower, index 0 stays among the options.
				for (int i = 0; i < moveValues.Count;  i++)
				{
						if (moveValues[i] < min)
						{
								equalOptions.Clear();
								min = moveValues[i];
								moveValue = i;
								equalOptions.Add(moveValue);

						}
						else if (moveValues[i] == min)
						{
								// ^ this is checking if
								//there are any pieces with the same move value.
								//We want to randomly move in this situation,
								//otherwise the strategic move is the same
								//every time which is not good.
								equalOptions.Add (i);
						}
				}
			// Clearing the scores here does not affect the pick, because equalOptions holds
			// indices into Moves.
			moveValues.Clear();
			Debug.Log(Moves[moveValue]);
			Debug.Log(moveValue);
			if (equalOptions.Count > 1)
			{
					moveValue = equalOptions[UnityEngine.Random.Range (0, equalOptions.Count)];
					// ^ 0 to count - 1. because we start at
					// 0 and count is 1 greater than 0
			}
			// Any call that reaches selection also ends the opening phase.
			openingMove = false;
			// Only now does the chosen iterator's body run. The unchosen iterators are discarded
			// without ever executing.
			StartCoroutine(Moves[moveValue]);
			}
		}


	/// <summary>
	/// Chooses a commander action when no soldier move is taken. It counts active soldiers on each
	/// side of Commander and notes whether any sit in the adjacent columns or in the commander's
	/// own column. It then checks conditions in a fixed priority order: retreat from a threatened
	/// neighbour, recruit, follow a lone neighbour, follow the larger group, and finally a coin
	/// flip.
	/// </summary>
	public void FindDirection()
	{
		int numPiecesLeft = 0;
		int numPiecesRight = 0;
		bool pieceToRight = false;
		bool pieceToLeft = false;
		bool pieceInMiddle = false;
		// Recruit places a soldier in row 1, so at least one empty square there is required before
		// recruiting is considered.
		bool roomToRecruit = Enumerable.Range(0, _board.boardWidth).Any(i => _board.field[i,1] == 0);
		foreach(GameObject piece in _board.Player2)
		{
			if(piece.activeSelf && piece.name.Contains("Soldier") && piece.GetComponent<TokenMovement>().x > Commander.GetComponent<TokenMovement>().x)
			{
				numPiecesRight++;
				if(piece.GetComponent<TokenMovement>().x == Commander.GetComponent<TokenMovement>().x + 1)
				{
					pieceToRight = true;
				}
			}
			else if(piece.activeSelf && piece.name.Contains("Soldier") && piece.GetComponent<TokenMovement>().x < Commander.GetComponent<TokenMovement>().x)
			{
				numPiecesLeft++;
				if(piece.GetComponent<TokenMovement>().x == Commander.GetComponent<TokenMovement>().x - 1)
				{
					pieceToLeft = true;
				}
			}
			else if(piece.activeSelf && piece.name.Contains("Soldier") && piece.GetComponent<TokenMovement>().x == Commander.GetComponent<TokenMovement>().x)
			{
				pieceInMiddle = true;
			}
		}
		// Every path through this body ends in break, so only the first entry of pieces is
		// examined. If pieces is empty, no action is taken at all.
		foreach(GameObject soldier in pieces)
		{
				// After boardEvaluation the only positive scores are the 100s, so this fires when
				// the first soldier stands diagonal to an enemy soldier in the enemy commander's
				// column and directly right of the commander.
				if(numPiecesLeft > 0 && threatField[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y] > 0 && soldier.GetComponent<TokenMovement>().x == Commander.GetComponent<TokenMovement>().x + 1)
				{
					MoveCommanderLeft();
					break;
				}
				else if(numPiecesRight > numPiecesLeft && threatField[soldier.GetComponent<TokenMovement>().x,soldier.GetComponent<TokenMovement>().y] > 0 && soldier.GetComponent<TokenMovement>().x == Commander.GetComponent<TokenMovement>().x - 1)
				{
					MoveCommanderRight();
					break;
				}
				// Used only by the final coin flip. The values 0–99 split into 50 even and 50 odd.
				int randomValue = UnityEngine.Random.Range(0,100);
				// Recruiting needs at least one capture and a free row-1 square. It also needs
				// either a soldier in the commander's column (this check) or no soldier beside the
				// commander (next check).
				if(_board.player2CaptureCount > 0 && roomToRecruit && pieceInMiddle){
						Recruit();
						break;
				}
				else if(_board.player2CaptureCount > 0 && roomToRecruit && !pieceToLeft && !pieceToRight)
				{
					Recruit();
					break;
				}
				else if(pieceToRight && !pieceToLeft)
				{
					// A soldier on one side only draws the commander toward it. With soldiers on
					// both sides, the piece counts decide instead.
					Debug.Log("Right");
						MoveCommanderRight();
						break;
				}
				else if(pieceToLeft && !pieceToRight)
				{
					Debug.Log("Left");
						MoveCommanderLeft();
						break;
				}

				else if(numPiecesRight > numPiecesLeft)
				{
					// The side with more soldiers wins. With equal counts on both sides, control
					// reaches the coin flip.
					MoveCommanderRight();
					break;
				}
				else if(numPiecesLeft > numPiecesRight)
				{
					MoveCommanderLeft();
					break;
				}
				Debug.Log("random value: " + randomValue);
				// Even values move right and odd values move left; a blocked move may still do
				// nothing.
				if(randomValue % 2 == 0){
					MoveCommanderRight();
				}
				else{
					MoveCommanderLeft();
				}
				break;
		}
	}

	/// <summary>
	/// Rewrites threatField with a proximity score. Rows 1 to length-2 start at 4 where the field
	/// holds 1 and at 1 elsewhere. Every row from 1 onward is then multiplied by 10, 8, 6, 4 or 2
	/// for columns 0, 1, 2, 3 or 4 away from the enemy commander. Example: with the enemy commander
	/// in column 2, an empty square in column 0 becomes 1 × 6 = 6.
	/// </summary>
	public void FindMove()
	{
		for(int i = 0; i < _board.field.GetLength(0); ++i)
		{
			// Rows 0 and the last row are not reset here, so they keep whatever values they had
			// before; the last row is still multiplied below.
			for(int j = 1; j < _board.field.GetLength(1) - 1; ++j)
			{
				if(_board.field[i,j] == 1){
					threatField[i,j] = 4;
					}
				else{
					threatField[i,j] = 1;
				}
			}
		}
		//Get enemy commander position
		GameObject player1Commander = GameObject.Find("Commander1");
		int enemyRow = player1Commander.GetComponent<TokenMovement>().x;
		//Evaluate rows in proximity to opposing commander
		//Cut threat by multiples advancing from left and right of commander.
		for(int i = 0; i < threatField.GetLength(0); ++i)
		{
			// Each column falls into exactly one distance band, because distances only run from 0
			// to 4 across five columns.
			for(int j = 1; j < threatField.GetLength(1); ++j)
			{
				if(i == enemyRow)
				{
					threatField[i,j] *= 10;
				}
				else if((i + 1 == enemyRow) || (i - 1 == enemyRow))
				{
					threatField[i,j] *= 8;
				}
				else if((i + 2 == enemyRow) || (i - 2 == enemyRow))
				{
					threatField[i,j] *= 6;
				}
				else if((i + 3 == enemyRow) || (i - 3 == enemyRow))
				{
					threatField[i,j] *= 4;
				}
				else if((i + 4 == enemyRow) || (i - 4 == enemyRow))
				{
					threatField[i,j] *= 2;
				}
			}
		}
		//Find pieces

		pieces.Clear();
		// This local shadows the Commander field but finds the same object by name.
		GameObject Commander = GameObject.Find("Commander2");
		foreach(GameObject soldier in _board.Player2){
			if(soldier.name.Contains("Soldier") && soldier.GetComponent<TokenMovement>().x == Commander.GetComponent<TokenMovement>().x){
				pieces.Add(soldier);
			}
		}
		for(int i = 0; i < pieces.Count; i++)
		{
		}
		// With no soldier in the commander's column the commander steps left; from column 0,
		// MoveCommanderLeft falls back to a right step.
		if(pieces.Count == 0)
		{
			MoveCommanderLeft();
		}
	}

	/// <summary>
	/// Steps Commander2 one column right if that square is empty. In column 4 it tries left
	/// instead. Blocked anywhere else, it does nothing and does not call NextTurn.
	/// </summary>
	private void MoveCommanderRight(){
		GameObject commander = GameObject.Find("Commander2");
		int x = commander.GetComponent<TokenMovement>().x;
		int y = commander.GetComponent<TokenMovement>().y;
		if(x != 4 && _board.field[x + 1,y] == 0){
			// The old square is cleared and x is updated before the new square is written, because
			// the new coordinates are re-read from the token.
			commander.transform.position = _board.boardSpace[x + 1,y];
			_board.field[x,y] = 0;
			commander.GetComponent<TokenMovement>().x = commander.GetComponent<TokenMovement>().x + 1;
			// The name "Commander2" has no "1", so this commander always takes the -1 branch.
			if(commander.name.Contains("1")){
				x = commander.GetComponent<TokenMovement>().x;
				y = commander.GetComponent<TokenMovement>().y;
				_board.field[x,y] = 1;
			}
			else{
				x = commander.GetComponent<TokenMovement>().x;
				y = commander.GetComponent<TokenMovement>().y;
				_board.field[x,y] = -1;
			}
			_board.NextTurn ();
		}
		else if(x == 4){
			// MoveCommanderLeft only falls back to the right from column 0, so the call from
			// column 4 cannot bounce back here.
			MoveCommanderLeft();
		}
	}
	/// <summary>
	/// Mirror of MoveCommanderRight: steps left when possible and falls back to a right step from
	/// column 0.
	/// </summary>
	private void MoveCommanderLeft(){
		GameObject commander = GameObject.Find("Commander2");
		int x = commander.GetComponent<TokenMovement>().x;
		int y = commander.GetComponent<TokenMovement>().y;
		if(x != 0 &&  _board.field[x - 1,y] == 0){
			commander.transform.position = _board.boardSpace[x - 1,y];
			_board.field[x,y] = 0;
			commander.GetComponent<TokenMovement>().x = commander.GetComponent<TokenMovement>().x - 1;
			if(commander.name.Contains("1")){
				x = commander.GetComponent<TokenMovement>().x;
				y = commander.GetComponent<TokenMovement>().y;
				_board.field[x,y] = 1;
			}
			else{
				x = commander.GetComponent<TokenMovement>().x;
				y = commander.GetComponent<TokenMovement>().y;
				_board.field[x,y] = -1;
			}
			_board.NextTurn ();
		}
		else if(x == 0){
			MoveCommanderRight();
		}
	}

	/// <summary>
	/// Moves a soldier one row down. It relies on the caller having ruled out row 6, since y+1 is
	/// not bounds-checked here.
	/// </summary>
	private IEnumerator MoveSoldierDown(GameObject soldier)
	{
			// The coroutine suspends once before acting, so the move runs after StartCoroutine
			// returns rather than inside the selection code.
			yield return new WaitForSeconds(0);
			int x = soldier.GetComponent<TokenMovement>().x;
			int y = soldier.GetComponent<TokenMovement>().y;
			// The target is checked again when the move runs. If it is now occupied, nothing
			// happens and NextTurn is not called.
			if (_board.field [x, y + 1] == 0) {
					soldier.transform.position = _board.boardSpace [x, y + 1];
					_board.field [x, y] = 0;
					soldier.GetComponent<TokenMovement>().y = y + 1;
					// A name containing "1" writes 2; any other name writes -2 and can trigger the
					// row-6 handling below.
					if (soldier.name.Contains("1")) {
							x = soldier.GetComponent<TokenMovement>().x;
							y = soldier.GetComponent<TokenMovement>().y;
							_board.field [x, y] = 2;
					} else {
							x = soldier.GetComponent<TokenMovement>().x;
							y = soldier.GetComponent<TokenMovement>().y;
							_board.field [x, y] = -2;
							// Reaching row 6 calls addPlayer2Flag and starts populateSoldier on
							// Player1 and destroySoldier on Player2 at the same square. These
							// coroutines run on this component rather than on the soldier.
							if (y == 6) {
									soldier.GetComponent<TokenMovement>().addPlayer2Flag ();
									StartCoroutine(soldier.GetComponent<TokenMovement>().populateSoldier(_board.Player1, x, y, 1));
									StartCoroutine(soldier.GetComponent<TokenMovement>().destroySoldier (_board.Player2, x, y));
							}
					}
					_board.NextTurn ();
			}
	}

	/// <summary>
	/// Moves a soldier one column right; it re-checks column 4 and that the target is empty when it
	/// runs.
	/// </summary>
	private IEnumerator MoveSoldierRight(GameObject soldier)
	{
		yield return new WaitForSeconds(0);
		int x = soldier.GetComponent<TokenMovement>().x;
		int y = soldier.GetComponent<TokenMovement>().y;
		if(x != 4 && _board.field[x + 1,y] == 0){
			soldier.transform.position = _board.boardSpace[x + 1,y];
			_board.field[x,y] = 0;
			soldier.GetComponent<TokenMovement>().x = soldier.GetComponent<TokenMovement>().x + 1;
			if(soldier.name.Contains("1")){
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.field[x,y] = 2;
			}
			else{
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.field[x,y] = -2;
			}
			_board.NextTurn();
		}
	}
	/// <summary>
	/// Moves a soldier one column left; it re-checks column 0 and that the target is empty when it
	/// runs.
	/// </summary>
	private IEnumerator MoveSoldierLeft(GameObject soldier)
	{
		yield return new WaitForSeconds(0);
		int x = soldier.GetComponent<TokenMovement>().x;
		int y = soldier.GetComponent<TokenMovement>().y;
		if(x != 0 && _board.field[x - 1,y] == 0){
			soldier.transform.position = _board.boardSpace[x - 1,y];
			_board.field[x,y] = 0;
			soldier.GetComponent<TokenMovement>().x = soldier.GetComponent<TokenMovement>().x - 1;
			if(soldier.name.Contains("1")){
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.field[x,y] = 2;
			}
			else{
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.field[x,y] = -2;
			}
			_board.NextTurn();
		}
	}
	/// <summary>
	/// Diagonal capture up-left. It acts only if the target still holds 2. The soldier moves onto
	/// the target, -2 is written there, and the Player1 piece at that square is removed by
	/// destroySoldierImmediate. Off row 6 a capture is credited; on row 6 the flag and
	/// spawn/destroy coroutines run instead. Example: a soldier at (2,3) lands on (1,2).
	/// </summary>
	private IEnumerator AttackUpLeft(GameObject soldier){
		yield return new WaitForSeconds(0);
		int x = soldier.GetComponent<TokenMovement>().x;
		int y = soldier.GetComponent<TokenMovement>().y;
		if(x != 0 && y != 1 && _board.field[x - 1,y - 1] == 2){
				soldier.transform.position = _board.boardSpace[x - 1,y - 1];
				_board.field[x,y] = 0;
				soldier.GetComponent<TokenMovement>().x = x - 1;
				soldier.GetComponent<TokenMovement>().y = y - 1;
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.attackSound.GetComponent<AudioSource>().Play();
				_board.field[x,y] = -2;
				if(y != 6){
						soldier.GetComponent<TokenMovement>().addPlayer2Capture();
						soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					}
				else{
					soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					soldier.GetComponent<TokenMovement>().addPlayer2Flag();
					StartCoroutine(soldier.GetComponent<TokenMovement>().populateSoldier(_board.Player1, x, y, 1));
					StartCoroutine(soldier.GetComponent<TokenMovement>().destroySoldier(_board.Player2, x, y));
				}
				_board.NextTurn();
		}
	}
	/// <summary>
	/// Diagonal capture up-right, with the same sequence as AttackUpLeft toward (x+1, y-1).
	/// </summary>
	private IEnumerator AttackUpRight(GameObject soldier){
		yield return new WaitForSeconds(0);
		int x = soldier.GetComponent<TokenMovement>().x;
		int y = soldier.GetComponent<TokenMovement>().y;
		if(x != 4 && y != 6 && _board.field[x + 1,y - 1] == 2){
				soldier.transform.position = _board.boardSpace[x + 1,y - 1];
				_board.field[x,y] = 0;
				soldier.GetComponent<TokenMovement>().x = x + 1;
				soldier.GetComponent<TokenMovement>().y = y - 1;
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.attackSound.GetComponent<AudioSource>().Play();
				_board.field[x,y] = -2;
				if(y != 6){
						soldier.GetComponent<TokenMovement>().addPlayer2Capture();
						soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					}
				else{
					soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					soldier.GetComponent<TokenMovement>().addPlayer2Flag();
					StartCoroutine(soldier.GetComponent<TokenMovement>().populateSoldier(_board.Player1, x, y, 1));
					StartCoroutine(soldier.GetComponent<TokenMovement>().destroySoldier(_board.Player2, x, y));
				}
				_board.NextTurn();
		}
	}
	/// <summary>
	/// Diagonal capture down-left toward (x-1, y+1). Landing in row 6 takes the flag branch.
	/// </summary>
	private IEnumerator AttackDownLeft(GameObject soldier){
		yield return new WaitForSeconds(0);
		int x = soldier.GetComponent<TokenMovement>().x;
		int y = soldier.GetComponent<TokenMovement>().y;
		if(x != 0 && y != 6 && _board.field[x - 1,y + 1] == 2){
				soldier.transform.position = _board.boardSpace[x - 1,y + 1];
				_board.field[x,y] = 0;
				soldier.GetComponent<TokenMovement>().x = x - 1;
				soldier.GetComponent<TokenMovement>().y = y + 1;
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.attackSound.GetComponent<AudioSource>().Play();
				_board.field[x,y] = -2;
				if(y != 6)
				{
						soldier.GetComponent<TokenMovement>().addPlayer2Capture();
						soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
				}
				else
				{
					soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					soldier.GetComponent<TokenMovement>().addPlayer2Flag();
					StartCoroutine(soldier.GetComponent<TokenMovement>().populateSoldier(_board.Player1, x, y, 1));
					StartCoroutine(soldier.GetComponent<TokenMovement>().destroySoldier(_board.Player2, x, y));
				}
				_board.NextTurn();
		}
	}
	/// <summary>
	/// Diagonal capture down-right toward (x+1, y+1). Landing in row 6 takes the flag branch.
	/// </summary>
	private IEnumerator AttackDownRight(GameObject soldier){
		yield return new WaitForSeconds(0);
		int x = soldier.GetComponent<TokenMovement>().x;
		int y = soldier.GetComponent<TokenMovement>().y;
		if(x != 4 && y != 6 && _board.field[x + 1,y + 1] == 2){
				soldier.transform.position = _board.boardSpace[x + 1,y + 1];
				_board.field[x,y] = 0;
				soldier.GetComponent<TokenMovement>().x = x + 1;
				soldier.GetComponent<TokenMovement>().y = y + 1;
				x = soldier.GetComponent<TokenMovement>().x;
				y = soldier.GetComponent<TokenMovement>().y;
				_board.attackSound.GetComponent<AudioSource>().Play();
				_board.field[x,y] = -2;
				if(y != 6){
						soldier.GetComponent<TokenMovement>().addPlayer2Capture();
						soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					}
				else{
					soldier.GetComponent<TokenMovement>().destroySoldierImmediate(_board.Player1, x, y);
					soldier.GetComponent<TokenMovement>().addPlayer2Flag();
					StartCoroutine(soldier.GetComponent<TokenMovement>().populateSoldier(_board.Player1, x, y, 1));
					StartCoroutine(soldier.GetComponent<TokenMovement>().destroySoldier(_board.Player2, x, y));
				}
				_board.NextTurn();
		}
	}
	/// <summary>
	/// Choosing a 0-scored BadMove still produces a turn action through FindDirection, which uses
	/// the pieces list left by FindSimpleMove.
	/// </summary>
	private IEnumerator BadMove()
	{
			yield return new WaitForSeconds(0);
			FindDirection();
	}

	/// <summary>
	/// Wraps a commander step in a coroutine so it can sit in Moves beside the soldier moves.
	/// </summary>
	private IEnumerator ShiftRight()
	{
			yield return new WaitForSeconds(0);
			MoveCommanderRight();
	}

	private IEnumerator ShiftLeft()
	{
			yield return new WaitForSeconds(0);
			MoveCommanderLeft();
	}

	/// <summary>
	/// Spawns a soldier for the computer side in a random empty column of row 1. FindDirection only
	/// calls this when roomToRecruit is true, which guarantees at least one empty column. Example:
	/// with columns 1 and 3 empty, empty is [1, 3] and Range(0, 2) picks index 0 or 1.
	/// </summary>
	private void Recruit()
	{
		GameObject commander = GameObject.Find("Commander2");
		List<int> empty = new List<int>();
		for(int i = 0; i < _board.boardWidth;i++)
		{
			if(_board.field[i,1] == 0)
			{
				empty.Add(i);
			}
		}
		int rand = UnityEngine.Random.Range(0,empty.Count);
		commander.GetComponent<TokenMovement>().populateSoldierImmediate(_board.Player2,empty[rand],1,2);
		// Deactivates the first active Player2 object whose name contains "Capture". The break
		// limits this to one object per recruit.
		foreach(GameObject soldier in _board.Player2)
		{
			if(soldier.activeInHierarchy && soldier.name.Contains("Capture")){
					soldier.SetActive(false);
					break;
			}
		}
	}
}
