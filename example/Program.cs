// The example: plays scene "Test" from commands on standard input, one a line, until their end or
// until the game quits. `--mobile` builds the phone version of the scene.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Game.Start(Array.IndexOf(args, "--mobile") >= 0);
        string line;
        while (!Application.isQuitting && (line = Console.ReadLine()) != null)
        {
            Console.Write(Game.Do(line));
        }
    }
}
