// The start: builds the scenes in code, loads Menu (or the scene named on the command line), then
// reads one command a line from standard input and plays it. See Host for the commands.
using System;

static class Program
{
	static void Main(string[] args)
	{
		Scenes.Register();
		Host.Load(args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "") continue;
			Console.WriteLine("> " + line);
			try
			{
				if (!Host.Command(line)) break;
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
		}
	}
}
