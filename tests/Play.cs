/*
 * Runs the game as the start does, with typed commands, and gives back what it printed.
 */
using System.IO;
using System.Linq;
using Start;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Play
	{
		/// <summary>A new PlayerPrefs file, so each game starts fresh.</summary>
		public static string NewPrefs()
		{
			string file = Path.GetTempFileName();
			File.Delete(file);
			return file;
		}

		public static string Boot(string prefs, params string[] commands)
		{
			StringWriter output = new StringWriter();
			Commands.Out = output;
			Commands.Boot(prefs);
			foreach (string line in commands)
				Commands.Run(line);
			return output.ToString();
		}

		/// <summary>A new game in GamePlay with the help screen closed, then the commands.</summary>
		public static string NewGame(params string[] commands)
		{
			return Boot(NewPrefs(), new[] { "wait 5", "send Game_Script_UI tox_help" }.Concat(commands).ToArray());
		}

		public static string Run(params string[] commands)
		{
			StringWriter output = new StringWriter();
			Commands.Out = output;
			foreach (string line in commands)
				Commands.Run(line);
			return output.ToString();
		}
	}
}
