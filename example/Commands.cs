/*
 * Turns typed commands into the mouse drags, toggle flips and button calls a player would make on
 * the loaded scene. After each drag, toggle or click, it runs SecondsAfter of frames so coroutines
 * and Invoke calls started by that action finish before the next command. Square and Where convert
 * between board column and row numbers and world positions. Both read the square positions from
 * whichever board script the scene holds, so one command text works on either scene.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Unity's part: the typed commands become the mouse drags and button clicks a player makes,
// and frames run after each one so that delays, the computer and animations finish.
public static class Commands
{
    /// <summary>
    /// At a frame time of 1/60 second, 5 seconds rounds to 300 frames per command.
    /// </summary>
    public const float SecondsAfter = 5f;

    /// <summary>
    /// Printed once at startup and again for any line that matches no command.
    /// </summary>
    public const string Help =
        "commands: drag C R C2 R2 | drag NAME C2 R2 | toggle Player1AI | toggle Player2AI | click NewGame | click Rules | click TurnOver | show";

    /// <summary>
    /// LoadScene only finds builders registered by index, so registration must come first; the
    /// frames that follow give every script its first Start.
    /// </summary>
    public static void Load(int scene)
    {
        Scenes.AddToBuildSettings();
        SceneManager.LoadScene(scene);
        PlayerLoop.Run(SecondsAfter);
    }

    public static void Run(string line)
    {
        // Removing empty entries lets repeated spaces through, and a blank line yields zero words,
        // so it falls through to the help text.
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Cases are told apart by word count as well as the first word: five words means a token
        // picked by its square, four means a token picked by name.
        if (word.Length == 5 && word[0] == "drag")
        {
            Vector3 from = Square(word[1], word[2]);
            // Square uses int.Parse, so a non-numeric column or row throws FormatException, which
            // the reading loop prints.
            Drag(TokenAt(from), "on " + word[1] + " " + word[2], Square(word[3], word[4]));
        }
        else if (word.Length == 4 && word[0] == "drag")
        {
            Drag(GameObject.Find(word[1]), word[1], Square(word[2], word[3]));
        }
        else if (word.Length == 2 && word[0] == "toggle")
        {
            Toggle(word[1]);
        }
        else if (word.Length == 2 && word[0] == "click")
        {
            Click(word[1]);
        }
        else if (word.Length == 1 && word[0] == "show")
        {
            // Show and help return early, so they advance no game time.
            Show();
            return;
        }
        else
        {
            Console.WriteLine(Help);
            return;
        }
        // Frames run after every drag, toggle or click, even one that only printed a failure
        // message.
        PlayerLoop.Run(SecondsAfter);
    }

    // The mouse only reaches an active token whose collider is enabled.
    static void Drag(GameObject token, string what, Vector3 to)
    {
        if (token == null || token.GetComponent<BoxCollider>() == null || !token.GetComponent<BoxCollider>().enabled)
        {
            Console.WriteLine("nothing that can be clicked " + what);
            return;
        }
        // The mouse is moved to the drop square before OnMouseDrag and OnMouseUp, so a script
        // reading Input.mousePosition there sees the target, not the start.
        Input.mousePosition = Camera.main.WorldToScreenPoint(token.transform.position);
        token.SendMessage("OnMouseDown");
        Input.mousePosition = Camera.main.WorldToScreenPoint(to);
        token.SendMessage("OnMouseDrag");
        token.SendMessage("OnMouseUp");
        // The token reports as hidden if the drop deactivated it.
        Console.WriteLine(token.name + " dropped, " + (token.activeSelf ? "stands " + Where(token.transform.position) : "now hidden"));
    }

    static GameObject TokenAt(Vector3 point)
    {
        // A collider is hit when the point lies within half its localScale in x and y, with z
        // ignored. For example, a 10-unit token at (0, -60) covers x from -5 to 5 and y from -65
        // to -55. Only active objects are searched; on overlap the earlier object in the scene
        // list wins, and no hit gives null.
        return UnityEngine.Object.FindObjectsOfType<BoxCollider>()
            .Where(c => c.enabled
                && Math.Abs(c.transform.position.x - point.x) <= c.transform.localScale.x / 2
                && Math.Abs(c.transform.position.y - point.y) <= c.transform.localScale.y / 2)
            .Select(c => c.gameObject).FirstOrDefault();
    }

    // A click on a toggle flips it, and its event calls the menu.
    static void Toggle(string name)
    {
        GameObject toggle = GameObject.Find(name);
        if (toggle == null || toggle.GetComponent<Toggle>() == null)
        {
            Console.WriteLine("there is no toggle " + name);
            return;
        }
        // The toggle state is flipped first, as a click would, before the menu handler runs.
        toggle.GetComponent<Toggle>().isOn = !toggle.GetComponent<Toggle>().isOn;
        Menu menu = UnityEngine.Object.FindObjectsOfType<Menu>()[0];
        // Any name other than Player1AI, such as Player2AI, calls UseAIOpponent.
        if (name == "Player1AI")
        {
            menu.UseAIPlayer();
        }
        else
        {
            menu.UseAIOpponent();
        }
        Console.WriteLine(name + (toggle.GetComponent<Toggle>().isOn ? " on" : " off"));
    }

    // A button calls a public method of a script in the scene.
    static void Click(string methodName)
    {
        foreach (MonoBehaviour script in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
        {
            // Only public parameterless instance methods declared on the script's own class match.
            // The first script in scene order that has one is the only one called.
            MethodInfo method = script.GetType().GetMethod(methodName,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method != null)
            {
                // Exceptions arrive wrapped in TargetInvocationException; the reading loop prints
                // the base exception, so the inner cause shows.
                method.Invoke(script, null);
                return;
            }
        }
        Console.WriteLine("no button calls " + methodName);
    }

    static void Show()
    {
        // Inactive objects are not listed, because FindObjectsOfType returns only active ones.
        foreach (GameObject shown in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            BoxCollider collider = shown.GetComponent<BoxCollider>();
            Console.WriteLine(shown.name.PadRight(27) + " " + Where(shown.transform.position).PadRight(16)
                + (collider != null && collider.enabled ? "clickable" : ""));
        }
    }

    static Vector3[,] Squares()
    {
        GameObject game = GameObject.Find("GameBoard_unmodified");
        // Scene 0's board script exposes boardSpace, and scene 1's GameBoard exposes boardPos;
        // both are indexed by column, then row.
        return game != null ? game.GetComponent<board>().boardSpace : GameObject.Find("GameBoard").GetComponent<GameBoard>().boardPos;
    }

    // The middle of square (column, row), on the board or beyond its edges.
    public static Vector3 Square(string column, string row)
    {
        Vector3[,] squares = Squares();
        Vector3 corner = squares[0, 0];
        // The distance between adjacent squares is extrapolated linearly, so columns or rows off
        // the board, such as -1, still give a point. For example, if the corner x is -25 and the
        // next column is at -15, column 2 gives -25 + 10 * 2 = -5.
        return new Vector3(corner.x + (squares[1, 0].x - corner.x) * int.Parse(column),
            corner.y + (squares[0, 1].y - corner.y) * int.Parse(row), corner.z);
    }

    static string Where(Vector3 position)
    {
        Vector3[,] squares = Squares();
        Vector3 corner = squares[0, 0];
        // This inverts Square by rounding. With the numbers above, x = -4.6 gives (-4.6 + 25) / 10
        // = 2.04, so column 2.
        int column = (int)Math.Round((position.x - corner.x) / (squares[1, 0].x - corner.x));
        int row = (int)Math.Round((position.y - corner.y) / (squares[0, 1].y - corner.y));
        // A position counts as on a square only if the indices are in range and it lies within 1
        // unit of the stored square; otherwise the raw x and y are given to one decimal.
        if (column >= 0 && column < squares.GetLength(0) && row >= 0 && row < squares.GetLength(1)
            && Vector3.Distance(position, squares[column, row]) < 1)
        {
            return "on " + column + " " + row;
        }
        return "at " + position.x.ToString("0.#") + " " + position.y.ToString("0.#");
    }
}
