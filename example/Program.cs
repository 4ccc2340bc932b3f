using System;

/// <summary>
/// Starts the bride's dress-up screen and gives it the clicks named by the arguments, in order,
/// printing after each what the player would see.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var screen = new BrideDressupScreen();
        foreach (string arg in args)
            Console.WriteLine(screen.Click(arg) ? arg + ": " + screen.Describe() : arg + ": not known, skipped");
    }
}
