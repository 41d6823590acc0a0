using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the start does, on its own PlayerPrefs, and types commands.
public class Game : IDisposable
{
	TextWriter console = Console.Out;
	StringWriter output = new StringWriter();
	protected string prefs = Path.Combine(Path.GetTempPath(), "cricket-test-" + Guid.NewGuid());

	public Game()
	{
		Application.persistentDataPath = prefs;
		Screen.width = 1280;
		Screen.height = 720;
		Console.SetOut(output);
		Scenes.Start();
	}

	public void Dispose()
	{
		Console.SetOut(console);
		if (Directory.Exists(prefs)) Directory.Delete(prefs, true);
	}

	protected string Log { get { return output.ToString(); } }

	protected void Type(params string[] commands)
	{
		foreach (string command in commands) Scenes.Command(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static bool Active(string name) { return Find(name); }

	protected static string Scene { get { return Application.loadedLevelName; } }
}
