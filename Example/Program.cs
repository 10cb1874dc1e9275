/*
 * The start: builds the scene "Main" (or "Camera" with the argument camera) and reads one command
 * a line from standard input until its end or quit; then the application quits, which saves the
 * player data.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Commands.Start(args.Length > 0 && args[0] == "camera" ? "Camera" : "Main");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Commands.Run(line);
		if (!Engine.quit) Application.Quit();
	}
}
