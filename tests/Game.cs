/*
 * The constructor sends console output to a buffer, so After returns only the text printed during
 * one call, and Run returns the text printed for a list of commands. At checks an object's world x
 * and y to two decimal places. Tests run one at a time because the console and the game state are
 * shared statics.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as play does, with a round's leftovers in GameManager, and reads what it prints.
public abstract class Game
{
	readonly StringWriter output = new StringWriter();

	protected Game()
	{
		Console.SetOut(output);
		GameManager.Instance.b_ExitDialogEnable = false;
		GameManager.Instance.countr = 3;
		GameManager.Instance.ct = true;
		TsAdsManager.FirstTimeFlag = false;
		Play.Start();
	}

	protected string Printed { get { return output.ToString(); } }

	protected string After(Action call)
	{
		int from = Printed.Length;
		call();
		return Printed.Substring(from);
	}

	protected string Run(params string[] lines)
	{
		return After(() => Array.ForEach(lines, Play.Run));
	}

	protected static Transform Of(string name)
	{
		return GameObject.Find(name).transform;
	}

	protected static void At(string name, float x, float y)
	{
		Assert.Equal(x, Of(name).position.x, 2);
		Assert.Equal(y, Of(name).position.y, 2);
	}
}
