/*
 * The start: does Unity's part for the game. It builds the scenes, loads the first one and runs
 * frames, reading typed commands (one a line) until quit or the end of input:
 *   wait S | click NAME | send NAME METHOD [ARG] | tap NAME | key escape | gui TEXT | pause | resume
 *   ad finished|skipped|failed | show [NAME] | data | quit
 * Settings: --prefs FILE (the PlayerPrefs file; default playerprefs.json beside the program),
 * --vip (the VIP build), --test-mode (the test switches of the debug and test screens).
 */
using System;
using System.IO;
using System.Linq;

namespace Start
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int prefs = Array.IndexOf(args, "--prefs");
			Commands.Boot(prefs >= 0 && prefs + 1 < args.Length ? args[prefs + 1] : Path.Combine(AppContext.BaseDirectory, "playerprefs.json"),
				args.Contains("--vip"), args.Contains("--test-mode"));
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				if (!Commands.Run(line)) break;
			}
			return 0;
		}
	}
}
