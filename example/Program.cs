/*
 * Runs the scenes on commands read from the console and prints what they produce back to it.
 */
using System;

public class Program
{
    public static void Main()
    {
        new SceneRunner(Console.Out).Run(Console.In);
    }
}
