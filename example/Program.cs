// The start: plays the Unity engine's part for the scripts in src/Assets/Scripts.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

const string usage = "commands: load NAME | down B X Y | up B X Y | move X Y | wait S (B: 0 left, 1 right)";
// Scenes must be registered before the first load, or LoadScene reports that the scene is not in
// the build.
Game.Register();
SceneManager.LoadScene("Menu");
Console.WriteLine(usage);
Game.Print();
string line;
while ((line = Console.ReadLine()) != null)
{
    // RemoveEmptyEntries lets words be split by several spaces; an empty line gives no words and
    // falls to the usage.
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Invariant culture makes "0.5" parse the same whatever the machine's locale.
    float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
    try
    {
        switch (w.Length == 0 ? "" : w[0])
        {
            // A command with the wrong number of words fails its when guard and ends at default.
            case "load" when w.Length == 2:
                GameObject.Find("Menu").GetComponent<SceneLoader>().LoadScene(w[1]);
                break;
            case "down" when w.Length == 4:
            case "up" when w.Length == 4:
                Game.Press(int.Parse(w[1]), F(2), F(3), w[0] == "down");
                break;
            case "move" when w.Length == 3:
                Game.Move(F(1), F(2));
                break;
            case "wait" when w.Length == 2:
                Game.Wait(F(1));
                break;
            default:
                Console.WriteLine(usage);
                // The continue skips Print, so a bad command leaves the scene unprinted.
                continue;
        }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
    {
        // Unparsable numbers and button indexes outside 0 to 2 end here instead of stopping the
        // loop.
        Console.WriteLine(usage);
        continue;
    }
    Game.Print();
}
