// Start: dotnet run --project example [-- "scene name"], then one input command a line on standard input.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Host.Start(args.Length > 0 ? args[0] : null);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Host.Command(line);
	}
}
