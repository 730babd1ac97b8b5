// The example that does Unity's part: registers the scenes, opens scene 0 and runs frames on
// simulated time, taking a player's input as lines on standard input:
//   wait SECONDS | tap PATH | drag PATH TARGET_PATH | look PATH | quit
using System;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Scenes.Register();
			Engine.Start();
			string line;
			while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) continue;
				try
				{
					switch (words[0])
					{
						case "wait": Player.Wait(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); Console.WriteLine("ok"); break;
						case "tap": Player.Tap(words[1]); Console.WriteLine("ok"); break;
						case "drag": Player.Drag(words[1], words[2]); Console.WriteLine("ok"); break;
						case "look": Console.WriteLine(Player.Look(words[1])); break;
						case "quit": return 0;
						default: Console.WriteLine("unknown command: " + words[0]); break;
					}
				}
				catch (Exception ex) when (ex is ArgumentException || ex is IndexOutOfRangeException || ex is FormatException)
				{
					Console.WriteLine("error: " + ex.Message);
				}
			}
			return 0;
		}
	}
}
