// Plays Unity's part for the game: builds the scene, starts XmlRead, plays each step given on
// the command line with one frame after it, and prints the screen. As in Unity, an error in a
// step is printed and the run goes on.
using System;

class Program
{
	static void Main(string[] args)
	{
		UnityHost host = new UnityHost();
		Play(host.Start, "start");
		foreach (string step in args)
		{
			Console.WriteLine("> " + step);
			Play(() => host.Step(step), step);
		}
		Console.Write(host.Screen());
	}

	static void Play(Action action, string step)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			Console.WriteLine(e.GetType().Name + " in " + step + ": " + e.Message);
		}
	}
}
