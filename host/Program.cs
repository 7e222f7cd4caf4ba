// The start: the "Unity player" for this machine. Boots the game, runs the splash until the main
// menu shows, then takes one command a line from the arguments or, with none, standard input.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		GameHost.Boot();
		GameHost.RunSplash();
		if (args.Length > 0)
		{
			foreach (string line in args)
				if (!GameHost.Command(line)) break;
		}
		else
		{
			string line;
			while ((line = Console.ReadLine()) != null)
				if (!GameHost.Command(line)) break;
		}
		// The input has ended: the program closes as a game's window does.
		if (!UnityEngine.Engine.QuitRequested) UnityEngine.Application.Quit();
		return 0;
	}
}
