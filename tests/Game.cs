/*
 * The tests drive the scenes that the start builds (Scenes, Commands), with the start's typed
 * commands. Each test starts from a new player, its player data in a temporary file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
	protected readonly List<string> log = new List<string>();
	readonly string prefs = Path.GetTempFileName();

	protected Game(string scene = "Main")
	{
		Engine.PrefsFile = prefs;
		Engine.Output = log.Add;
		Engine.errors = 0;
		Engine.quit = false;
		UnityEngine.Random.InitState(7);
		Commands.Start(scene);
	}

	// Every script ran without an exception.
	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Equal(0, Engine.errors);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines) Commands.Run(line);
	}

	// Quits (saving the player data) and starts again, as a returning player.
	protected void Restart()
	{
		Run("quit");
		Engine.PrefsFile = prefs;
		Engine.quit = false;
		Commands.Start("Main");
	}

	protected static GameObject Obj(string name) { return Engine.All().First(g => g.name == name); }
	protected static T Get<T>() where T : Component { return Obj(typeof(T).Name).GetComponent<T>(); }
	protected static string Text(string name) { return Obj(name).GetComponent<Text>().text; }
	protected static bool Shown(string name) { return Obj(name).activeSelf; }
	protected static bool Enabled(string name) { return Obj(name).GetComponent<Button>().interactable; }
	protected static DataManager Data { get { return Get<DataManager>(); } }
}
