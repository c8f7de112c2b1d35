// The start of the game here: the example plays the engine and the scene, reads commands from
// standard input, one a line, and prints what the game shows. See README.md.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		Runner.Start(args);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Runner.Execute(line);
		}
		Runner.Finish();
		return 0;
	}
}
