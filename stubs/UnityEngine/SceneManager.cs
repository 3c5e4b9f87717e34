// A stand-in for the Unity engine, not Unity: the build's scene list, each name with its builder.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

    public static void LoadScene(string sceneName)
    {
        if (!scenes.TryGetValue(sceneName, out var build))
        {
            Console.WriteLine("Scene '" + sceneName + "' is not in the build");
            return;
        }
        // Loads at once, unlike Unity, which finishes the load on the next frame.
        Engine.scene.Clear();
        Engine.invokes.Clear();
        Engine.started.Clear();
        Time.time = 0;
        build();
    }
}
