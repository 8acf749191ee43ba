// The start: opens a scene as pressing Play in the editor would, then plays the engine's part
// through the engine stand-in's player loop, one command a line from standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

Scenes.Register();
Application.LoadLevel(args.Length > 0 ? args[0] : "MenuPage");
Player.Frame();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    FieldInfo field = words.Length == 3 ? typeof(Status).GetField(words[1], BindingFlags.Static | BindingFlags.Public) : null;
    int value;
    if (words.Length == 2 && words[0] == "click")
    {
        if (!Scenes.Click(words[1])) Console.WriteLine("no active object named " + words[1]);
    }
    else if (words.Length == 2 && words[0] == "wait")
        Player.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
    else if (field != null && words[0] == "set" && int.TryParse(words[2], out value))
        field.SetValue(null, value);
    else if (line.Trim() == "screen")
        Console.Write(Player.Describe());
    else if (line.Trim() == "prefs")
        foreach (var pref in PlayerPrefs.store) Console.WriteLine("  " + pref.Key + " = " + pref.Value);
    else if (words.Length > 0)
        Console.WriteLine("commands: click NAME, wait SECONDS, set FIELD VALUE, screen, prefs");
}
