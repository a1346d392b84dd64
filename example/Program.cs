// The host's part: starts the game at its Loader scene, then reads typed commands, one a line.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        Host.Start(args.Length > 0 ? args[0] : "playerprefs.txt");
        string line;
        while ((line = Console.ReadLine()) != null && Host.Execute(line, Console.Out)) { }
        PlayerPrefs.Save();
    }
}
