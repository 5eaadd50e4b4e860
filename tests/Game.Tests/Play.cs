using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example from its start with a commands text, as a player would, and returns what it printed.</summary>
public static class Play
{
	public static string Run(string commands)
	{
		var output = new StringWriter();
		var before = Console.Out;
		Console.SetOut(output);
		try
		{
			Program.Start();
			Program.Run(new StringReader(commands));
		}
		finally { Console.SetOut(before); }
		Assert.Empty(Engine.Errors);
		return output.ToString();
	}
}
