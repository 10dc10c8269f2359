// The start: builds the scenes from the game's own classes, loads "Main" and runs the player's
// commands, one a line from standard input (see README).
using System;

public static class Program
{
    public static void Main()
    {
        Host.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Host.Command(line);
        }
    }
}
