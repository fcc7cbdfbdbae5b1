using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's scene is one for the whole process, so the tests take it in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
	// The example's level after its first frame, which starts its scripts; returns the player.
	public static Transform Start()
	{
		Level.Load();
		// The first frame starts the level's scripts.
		Hold("", 1);
		return Find("Player").transform;
	}

	public static void Hold(string keys, int frames)
	{
		for (int i = 0; i < frames; i++)
			Level.Play(keys);
	}

	/// <summary>
	/// Returns the first object with that name, or null.
	/// </summary>
	public static GameObject Find(string name) { return Engine.Objects.Find(go => go.name == name); }

	public static GameObject[] All(string name) { return Engine.Objects.Where(go => go.name == name).ToArray(); }

	// What the game writes to the log while it plays.
	public static string Log(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { play(); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	public static object Parameter(GameObject go, string name)
	{
		// An unknown parameter name gives null.
		go.GetComponent<Animator>().parameters.TryGetValue(name, out object value);
		return value;
	}
}
