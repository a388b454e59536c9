// The start: does the engine's part. Loads a scene, then runs the commands of standard input:
// frames N, tap X Y, key K, hit A B, show.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// Parsing and printing follow the invariant culture, so a tap coordinate such as 0.5 is
		// read with a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Load(args.Length > 0 ? args[0] : "logo");
		string line;
		// Reading stops at the end of input, or once a frame has asked for a level that the scene
		// builder does not know, which sets Engine.ended.
		while (!Engine.ended && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException)
			{
				// Reached for an unknown command (the default case throws FormatException), a
				// number that does not parse, or a missing argument; the line is skipped and
				// reading goes on.
				Console.WriteLine("usage: frames N | tap X Y | key K | hit A B | show");
			}
		}
	}

	static void Run(string[] words)
	{
		switch (words.Length == 0 ? "" : words[0])
		{
			case "":
				break;
			case "frames":
				// Stops early if a frame loads a level that ends the run; an N of zero or less
				// runs no frame.
				for (int n = int.Parse(words[1]); n > 0 && !Engine.ended; n--)
				{
					Engine.Frame();
				}
				break;
			case "tap":
				Engine.Frame(new Vector2(float.Parse(words[1]), float.Parse(words[2])));
				break;
			case "key":
				Engine.Frame(null, words[1]);
				break;
			case "hit":
				GameObject a = GameObject.Find(words[1]), b = GameObject.Find(words[2]);
				if (a == null || b == null)
				{
					// When both names are unknown, only the first is reported.
					Console.WriteLine("no object named " + (a == null ? words[1] : words[2]));
					break;
				}
				Engine.Hit(a, b);
				break;
			case "show":
				Show();
				break;
			default:
				throw new FormatException();
		}
	}

	static void Show()
	{
		Console.WriteLine("frame " + Engine.frame);
		Engine.drawn.ForEach(Console.WriteLine);
		foreach (GameObject o in Engine.objects)
		{
			if (o.guiText != null && o.guiText.enabled)
			{
				Console.WriteLine("text " + o.name + ": " + o.guiText.text);
			}
			if (o.guiTexture != null && o.guiTexture.enabled)
			{
				Console.WriteLine("texture " + o.name + " " + o.guiTexture.GetScreenRect());
			}
		}
		foreach (GameObject o in Engine.objects)
		{
			Console.WriteLine("object " + o.name + " " + o.transform.position);
		}
	}
}
