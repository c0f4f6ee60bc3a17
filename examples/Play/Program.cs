// The start: plays the engine's host part. It registers the scenes, loads scene 0 and reads one
// command a line: frames N, touch X Y, release, press Script.Method [N], show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Application.LoadLevel(0);
Engine.Frame();

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    switch (words[0])
    {
        case "frames":
            for (int i = int.Parse(words[1]); i > 0; i--) Engine.Frame();
            break;
        case "touch":
            Engine.Touch(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
            break;
        case "release":
            Engine.Release();
            break;
        case "press":
            Press(words[1], words.Skip(2).Select(w => (object)int.Parse(w)).ToArray());
            break;
        case "show":
            foreach (var o in Engine.Active)
            {
                var text = o.GetComponent<Text>();
                var band = o.GetComponent<LineRenderer>();
                Console.WriteLine(o.name + " " + o.transform.position
                    + (text != null ? " \"" + text.text + "\"" : band != null ? " line " + band.GetPosition(0) + " to " + band.GetPosition(1) : ""));
            }
            break;
        default:
            Console.WriteLine("unknown command: " + words[0]);
            break;
    }
}

// A UI button: calls Script.Method on the first active object that has the script.
static void Press(string button, object[] args)
{
    var parts = button.Split('.');
    var script = parts.Length == 2 ? typeof(GameManager).Assembly.GetType(parts[0]) : null;
    var method = script?.GetMethod(parts[1], args.Select(a => a.GetType()).ToArray());
    var target = script == null ? null : Engine.Active.Select(o => o.GetComponent(script)).FirstOrDefault(c => c != null);
    if (method == null || target == null)
        Console.WriteLine("no such button: " + button);
    else
        method.Invoke(target, args);
}
