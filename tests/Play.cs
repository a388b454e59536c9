using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a scene as the example does and runs its frames, keeping the lines it printed.
public static class Play
{
	public static List<string> output = new List<string>();

	public static void Load(string scene)
	{
		output = new List<string>();
		Engine.output = output.Add;
		Scenes.Load(scene);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame();
		}
	}

	public static void Tap(float x, float y) => Engine.Frame(new Vector2(x, y));

	public static void Hit(string a, string b) => Engine.Hit(GameObject.Find(a), GameObject.Find(b));
}
