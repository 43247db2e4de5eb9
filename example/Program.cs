using System;

/// <summary>
/// The example: starts the game at the scene "init", shows the screen, then taps the object that
/// each line of standard input names; "look" shows the screen again. The end of input ends it.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Start();
		Console.Write(Scenes.Look());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line == "look") Console.Write(Scenes.Look());
			else if (line != "") Scenes.Tap(line);
		}
	}
}
