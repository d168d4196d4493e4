using System;

/// <summary>The game's start: reads the player's typed commands until quit or the end of input.</summary>
public static class Program
{
    public static void Main()
    {
        var game = new Game("playerprefs.txt");
        game.Run(Console.In, Console.Out);
    }
}
