using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example from its start with a commands text, as a player would, and returns what it printed.</summary>
public static class Play
{
	public static string Run(string commands) { return Capture(() => { Program.Start(); Program.Run(new StringReader(commands)); }); }

	/// <summary>Plays on from where the game stands.</summary>
	public static string More(string commands) { return Capture(() => Program.Run(new StringReader(commands))); }

	static string Capture(Action play)
	{
		var output = new StringWriter();
		var before = Console.Out;
		Console.SetOut(output);
		try { play(); }
		finally { Console.SetOut(before); }
		Assert.Empty(Engine.Errors);
		return output.ToString();
	}
}
