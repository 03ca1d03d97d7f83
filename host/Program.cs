// The host's start: registers the scenes, loads PreloadScene (or the scene named on the command line) and reads
// the user's commands, one a line, from standard input.
using System;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string scene = args.Length > 0 ? args[0] : Scenes.Start;
			GameHost host = new GameHost(Console.Out);
			if (!host.Start(scene)) return 2;
			string line;
			while (!host.Quit && (line = Console.ReadLine()) != null)
			{
				host.Run(line);
			}
			host.Stop();
			return 0;
		}
	}
}
