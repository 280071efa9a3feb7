// Starts the game as the engine would, then plays the player's actions from standard input, one a
// line (see README.md), printing what each changed on the screen.
using System;

public static class Program
{
	public static void Main()
	{
		Scene scene = new Scene();
		foreach (string line in scene.Screen()) Console.WriteLine(line);
		string action;
		while ((action = Console.ReadLine()) != null)
		{
			if (action.Trim().Length == 0 || action.StartsWith("#")) continue;
			Console.WriteLine("> " + action);
			scene.Do(action);
		}
	}
}
