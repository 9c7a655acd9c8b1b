using System;

/// <summary>The start: does the engine's part of starting the game, then reads commands from standard input.</summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Start();
        string line;
        while ((line = Console.ReadLine()) != null)
            Commands.Run(line);
    }
}
