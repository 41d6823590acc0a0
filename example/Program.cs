// The start: runs the game in the console. An optional argument WIDTHxHEIGHT sets the screen.
// Each typed line is a command (see Scenes.Command); after each, the scene and its texts print.
using System;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			string[] size = args[0].Split('x');
			Screen.width = int.Parse(size[0]);
			Screen.height = int.Parse(size[1]);
		}
		Scenes.Start();
		Console.WriteLine(Scenes.State());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "") continue;
			Scenes.Command(line.Trim());
			Console.WriteLine(Scenes.State());
		}
	}
}
