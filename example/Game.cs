// The engine's part: the build's scenes, the mouse, the frames and the printed scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    public static void Register()
    {
        // SceneManager.scenes holds Actions, and MainCamera returns its camera, so the Menu entry
        // wraps it in a lambda that drops the return value.
        SceneManager.scenes["Menu"] = () => MainCamera();
        SceneManager.scenes["Paint"] = Paint;
        SceneManager.scenes["Bubbles"] = Bubbles;
        SceneManager.scenes["Cubes"] = Cubes;
    }

    static GameObject MainCamera()
    {
        // Every scene gets this Menu object with a SceneLoader; Program's load command and the
        // tests find it by the name Menu to switch scenes.
        new GameObject("Menu").AddComponent<SceneLoader>();
        // With the Camera defaults (right x, up y, forward z), screen (x, y) casts a ray from
        // world (x, y, -10) toward +z, so anything at z 0 or z -1 is in front of it.
        var camera = Place("Main Camera", 0, 0, -10);
        camera.AddComponent<Camera>();
        return camera;
    }

    static GameObject Place(string name, float x, float y, float z)
    {
        var o = new GameObject(name);
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static GameObject Box(string name, float x, float y, float z, float sizeX = 1, float sizeY = 1, float sizeZ = 1)
    {
        var box = Place(name, x, y, z);
        // The Collider's size is the box; a size of 0 on one axis makes a flat face that rays and
        // overlaps still find.
        box.AddComponent<Collider>().size = new Vector3(sizeX, sizeY, sizeZ);
        return box;
    }

    // A prefab is built like a scene object but kept out of the scene.
    static Transform Prefab(GameObject prefab)
    {
        // The GameObject constructor has already added it to the scene, so it is taken out here:
        // it gets no Start, Update or collisions and is not printed, but Object.Instantiate can
        // still copy its components into the scene.
        Engine.scene.Remove(prefab);
        return prefab.transform;
    }

    static void Paint()
    {
        var painter = MainCamera().AddComponent<Painter>();
        painter.transform.position = new Vector3(0, 10, 0);
        painter.GetComponent<Camera>().forward = new Vector3(0, -1, 0);
        // Looking down from y 10 with up along +z, screen (x, y) becomes a ray from world (x, 10,
        // y) straight down; a click at (1, 6) lands on YellowBrush, whose box covers x 0.5 to 1.5
        // and z 5.5 to 6.5.
        painter.GetComponent<Camera>().up = Vector3.forward;
        painter.plane = Box("Plane", 0, 0, 0, 10, 0, 10);
        // Brushes of size 1 centred at y 0.5 rise to y 1, above the flat plane, so a ray down over
        // a brush hits the brush first.
        painter.redBrush = Box("RedBrush", -3, 0.5f, 6);
        painter.blueBrush = Box("BlueBrush", -1, 0.5f, 6);
        painter.yellowBrush = Box("YellowBrush", 1, 0.5f, 6);
        painter.greenBrush = Box("GreenBrush", 3, 0.5f, 6);
        Transform PaintPrefab(string name) => Prefab(Box(name, 0, 0, 0, 0.5f, 0.02f, 0.5f));
        painter.redPaint = PaintPrefab("RedPaint");
        painter.bluePaint = PaintPrefab("BluePaint");
        painter.yellowPaint = PaintPrefab("YellowPaint");
        painter.greenPaint = PaintPrefab("GreenPaint");
    }

    static void Bubbles()
    {
        var camera = MainCamera();
        foreach (var name in new[] { "Score1", "Missed", "Time", "Gameover" })
        {
            // Each Text starts out showing its own object's name.
            new GameObject(name).AddComponent<Text>().text = name;
        }
        var bubble = Box("Bubble", 0, 0, 0);
        bubble.AddComponent<Rigidbody>();
        bubble.AddComponent<bubbleScript>().thrust = 5;
        // The bubble is fully set up (Rigidbody, thrust 5) before it becomes the prefab, so every
        // copy carries the same settings.
        camera.AddComponent<bubbleSpawner>().bubble = Prefab(bubble);
    }

    static void Cubes()
    {
        var spawner = MainCamera().AddComponent<cubeSpawner>();
        // ZPlane is flat in z at -1, between the camera and the cubes at z 0, and spans x -15 to
        // 15 and y -10 to 10.
        spawner.zplane = Box("ZPlane", 0, 0, -1, 30, 20, 0);
        var blade = Box("Blade", 0, 0, 0, 0.5f, 0.5f, 0.5f);
        blade.AddComponent<TrailRenderer>().enabled = false;
        blade.AddComponent<mouseScrpt>();
        var left = Place("LeftMarker", -6, 4, 0).transform;
        var right = Place("RightMarker", 6, 4, 0).transform;
        // Each cube prefab gets the same two marker transforms through the captured left and
        // right.
        Transform CubePrefab(string name)
        {
            var cube = Box(name, 0, 0, 0);
            cube.AddComponent<Rigidbody>();
            cube.AddComponent<TrailRenderer>();
            var script = cube.AddComponent<cubeScript>();
            script.thrust = 50;
            script.leftMarker = left;
            script.rightMarker = right;
            return Prefab(cube);
        }
        spawner.cube = CubePrefab("Cube");
        spawner.cube1 = CubePrefab("Cube1");
        spawner.cube2 = CubePrefab("Cube2");
    }

    // The mouse at screen (x, y), the button pressed or released: one frame.
    public static void Press(int button, float x, float y, bool down)
    {
        // A button index outside 0 to 2 throws IndexOutOfRangeException, which Program catches.
        Input.buttons[button] = down;
        Move(x, y);
    }

    public static void Move(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        // Each input change is one frame of 0.02 s; Input.last is copied at its end, so a press
        // counts as a button-down in this frame only.
        Engine.Frame(0.02f);
    }

    public static void Wait(float seconds)
    {
        // Seconds are rounded to whole 0.02 s frames: 0.5 runs 25 frames and anything under 0.01
        // runs none.
        for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
        {
            Engine.Frame(0.02f);
        }
    }

    public static void Print()
    {
        foreach (var o in Engine.scene)
        {
            var text = o.GetComponent<Text>();
            // Position and scale print with two decimals; a Text object adds its text, or "hidden"
            // when disabled.
            Console.WriteLine(o.name + " " + o.transform.position + " " + o.transform.localScale + (text == null ? "" : text.enabled ? " " + text.text : " hidden"));
        }
    }
}
