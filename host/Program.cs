// The start: stands in for the engine's player and for the scenes, which are not in this source.
// Builds the first scene, plays frames at a fixed 1/60 s, and reads typed commands, one a line.
using System;
using System.IO;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string scene = "Splash", prefs = "playerprefs.txt";
			bool desktop = false, steam = false, demo = false, cheat = false;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--prefs": prefs = args[++i]; break;
					case "--scene": scene = args[++i]; break;
					case "--desktop": desktop = true; break;
					case "--steam": steam = true; break;
					case "--demo": demo = true; break;
					case "--cheat": cheat = true; break;
					default:
						Console.Error.WriteLine("usage: [--prefs FILE] [--desktop] [--steam] [--demo] [--cheat] [--scene NAME]");
						return 2;
				}
			}
			Boot(scene, prefs, desktop, steam, demo, cheat);
			EngineHost.Play(1f);
			Console.WriteLine("[scene] " + EngineHost.SceneName + "  (commands: ls, click X, rclick X, drag X Y, key NAME, wait S, quit)");
			Run(Console.In);
			return 0;
		}

		/// <summary>Sets the build switches, registers the scenes and prefabs and loads the first scene.</summary>
		public static void Boot(string scene = "Splash", string prefs = null, bool desktop = false, bool steam = false, bool demo = false, bool cheat = false)
		{
			EngineHost.Reset();
			PlayerPrefs.FilePath = prefs;
			GLOBALS.MOBILE = !desktop;
			GLOBALS.IS_STEAM = steam;
			GLOBALS.DEMO_MODE = demo;
			GLOBALS.CHEAT_ON = cheat;
			Scenes.RegisterAll();
			EngineHost.LoadScene(scene);
		}

		/// <summary>Reads commands until "quit" or the end of the input.</summary>
		public static void Run(TextReader input)
		{
			string line;
			while (!EngineHost.HasQuit && (line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				Console.WriteLine("> " + line);
				string before = EngineHost.SceneName;
				try { Console.Write(Player.Do(line)); }
				catch (Exception e) when (e is ArgumentException || e is FormatException) { Console.WriteLine(e.Message); }
				if (EngineHost.SceneName != before) Console.WriteLine("[scene] " + EngineHost.SceneName);
			}
			if (!EngineHost.HasQuit) EngineHost.Quit();
		}
	}
}
