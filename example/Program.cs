// Does the engine's host part: loads a scene, then reads lines of "N [TOKEN ...]" and runs N frames
// holding the keys named; a token that is no key is a click on a UI button.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Scenes.Register();
Engine.Load(args.Length > 0 ? args[0] : "MainMenuScene");
string line;
while (!Engine.Quit && (line = Console.ReadLine()) != null)
{
    string[] tokens = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (tokens.Length == 0)
        continue;
    List<KeyCode> held = new List<KeyCode>();
    foreach (string token in tokens.Skip(1))
    {
        if (Enum.TryParse(token, out KeyCode key))
            held.Add(key);
        else
            foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy).ToList())
                o.SendMessage(token);
    }
    for (int i = int.Parse(tokens[0]); i > 0 && !Engine.Quit; i--)
        Engine.Frame(held.ToArray());
}
foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
    Console.WriteLine(o.name + " " + o.transform.position + " " + o.transform.rotation.eulerAngles);
