// The start: does the engine's part. It registers the scenes, loads the logo scene, then reads one
// command a line (tap NAME, wait SECONDS, back, load SCENE, offline, online) and prints the screen
// after each, until its input ends or the game quits.
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
Engine.LoadLevel("acc_logoScene");
Show();
string line;
while (!Engine.Quitted && (line = Console.ReadLine()) != null)
{
	string[] words = line.Trim().Split(' ', 2);
	string argument = words.Length > 1 ? words[1] : "";
	try
	{
		switch (words[0])
		{
			case "tap":
				if (!Engine.Tap(argument))
					Console.WriteLine("nothing named " + argument + " can be tapped");
				break;
			case "wait":
				Engine.Run(float.Parse(argument, CultureInfo.InvariantCulture));
				break;
			case "back":
				Engine.Press(KeyCode.Escape);
				break;
			case "load":
				Engine.LoadLevel(argument);
				break;
			case "offline":
				Application.internetReachability = NetworkReachability.NotReachable;
				break;
			case "online":
				Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
				break;
			case "":
				continue;
			default:
				Console.WriteLine("commands: tap NAME, wait SECONDS, back, load SCENE, offline, online");
				break;
		}
	}
	catch (Exception e)
	{
		Console.WriteLine("[error] " + e.Message);
	}
	Show();
}

static void Show()
{
	Console.WriteLine("--- screen");
	foreach (string shown in Engine.Screen())
		Console.WriteLine(shown);
}
