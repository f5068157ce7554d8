// The example: Unity's part for the game's scripts. It loads scene 0, the game, or the scene
// given as its argument (1: the older board), runs frames, and reads one command a line.
using System;

Commands.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
Console.WriteLine(Commands.Help);
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine())
{
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    try
    {
        Commands.Run(line);
    }
    catch (Exception e)
    {
        Console.WriteLine(e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
    }
}
