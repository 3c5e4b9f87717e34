// One test a job; the engine is static, so they share one class.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    readonly StringWriter log = new StringWriter();

    void Load(string scene)
    {
        // Register, cleared buttons and a frame copying them into Input.last keep one test's held
        // button from showing in the next.
        Game.Register();
        Array.Clear(Input.buttons);
        Engine.Frame(0);
        SceneManager.LoadScene(scene);
        // Output is captured only after the load, so log holds just what the test's own steps
        // print.
        Console.SetOut(log);
    }

    static void Click(float x, float y)
    {
        Game.Press(0, x, y, true);
        Game.Press(0, x, y, false);
    }

    /// <summary>
    /// StartsWith also finds clones such as "Bubble(Clone)"; prefabs are out of the scene and never
    /// counted.
    /// </summary>
    static GameObject[] Named(string name) => Engine.scene.Where(o => o.name.StartsWith(name)).ToArray();

    static T Find<T>(string name) => GameObject.Find(name).GetComponent<T>();

    [Fact]
    public void MenuLoadsKnownScenesOnly()
    {
        Load("Paint");
        Game.Wait(0.5f);
        Find<SceneLoader>("Menu").LoadScene("Bubbles");
        // Loading Bubbles cleared the Paint scene and reset time, though half a second had passed.
        Assert.Null(GameObject.Find("Plane"));
        Assert.Equal(0, Time.timeSinceLevelLoad);
        Find<SceneLoader>("Menu").LoadScene("Nowhere");
        Assert.NotNull(GameObject.Find("Score1"));
        // The unknown scene leaves Bubbles in place and only logs the SceneManager line after the
        // loader's own.
        Assert.Matches("Clicked.*\n.*not in the build", log.ToString());
    }

    [Fact]
    public void BrushesPickTheirColours()
    {
        Load("Paint");
        Click(1, 6);
        // The second click hits the plane at the origin, and the newest object is a yellow paint
        // copy.
        Click(0, 0);
        Assert.Equal("YellowPaint(Clone)", Engine.scene.Last().name);
        Assert.Equal("3", log.ToString().Trim());
    }

    [Fact]
    public void PaintingPutsRedWhereThePlaneIsHit()
    {
        Load("Paint");
        Click(2, 3);
        // Screen (20, 20) is outside the 10 by 10 plane, so it adds no paint and one red piece
        // stays.
        Click(20, 20);
        Assert.Equal("(2.00, 0.34, 3.00)", Named("RedPaint").Single().transform.position.ToString());
    }

    [Fact]
    public void RightButtonErasesAllButThePlaneAndBrushes()
    {
        Load("Paint");
        Click(-2, -1);
        Game.Press(1, -2, -1, true);
        Game.Press(1, 0, 0, true);
        // The right button is held over the paint, the plane centre and the yellow brush in turn;
        // only the paint goes.
        Game.Press(1, 1, 6, true);
        Assert.Empty(Named("RedPaint"));
        Assert.NotNull(GameObject.Find("Plane"));
        Assert.NotNull(GameObject.Find("YellowBrush"));
        Assert.StartsWith("0.35", log.ToString());
    }

    [Fact]
    public void BubblesComeFromTheEdgesThenTwiceAsMany()
    {
        Load("Bubbles");
        Game.Wait(1.05f);
        var p = Named("Bubble").Select(b => b.transform.position).ToArray();
        Assert.Equal("-13 13 8 -8", $"{p[0].x:F0} {p[1].x:F0} {p[2].y:F0} {p[3].y:F0}");
        Assert.True(Named("Bubble")[0].GetComponent<Rigidbody>().velocity.x > 0);
        Game.Wait(10);
        Assert.Equal(24, Named("Bubble").Length);
    }

    [Fact]
    public void ClickingABubblePopsItForAPoint()
    {
        Load("Bubbles");
        Game.Wait(1.05f);
        // The last object is the newest bubble; clicking its x and y casts a ray along z straight
        // through it.
        var bubble = Engine.scene.Last().transform.position;
        Click(bubble.x, bubble.y);
        Click(0, 0);
        Assert.Equal(3, Named("Bubble").Length);
        Assert.Equal("Score: 1", Find<Text>("Score1").text);
    }

    [Fact]
    public void TenMissedBubblesEndTheGame()
    {
        Load("Bubbles");
        Game.Wait(16);
        Assert.Equal("Missed: 10", Find<Text>("Missed").text);
        Assert.True(Find<Text>("Gameover").enabled);
        var before = Named("Bubble");
        Game.Wait(3);
        // After game over no new bubbles appear; old ones may still leave.
        Assert.Subset(before.ToHashSet(), Named("Bubble").ToHashSet());
    }

    [Fact]
    public void CubesLeaveTheLanesOrHeadForTheMarkers()
    {
        Load("Cubes");
        // Instantiate returns nothing, so the copy is found again through Named.
        UnityEngine.Object.Instantiate(Find<cubeSpawner>("Main Camera").cube2, new Vector3(-10, -8, 0), Quaternion.identity);
        Game.Wait(1.05f);
        Assert.Equal(new Vector3(4, 12, 0), Named("Cube2")[0].GetComponent<Rigidbody>().velocity);
        var cube = Engine.scene.Last().transform;
        Assert.Equal(0.75f, cube.localScale.x);
        Assert.InRange(cube.position.y, -8, -7);
        Assert.NotEqual(Vector3.zero, cube.eulerAngles);
    }

    [Fact]
    public void BladeFollowsTheMouseAndIsOnWhileHeld()
    {
        Load("Cubes");
        var blade = GameObject.Find("Blade");
        Game.Press(0, 3, 4, true);
        Assert.Equal(new Vector3(3, 4, 0), blade.transform.position);
        Assert.True(blade.GetComponent<Collider>().enabled && blade.GetComponent<TrailRenderer>().enabled);
        Game.Press(0, 3, 4, false);
        Assert.False(blade.GetComponent<Collider>().enabled || blade.GetComponent<TrailRenderer>().enabled);
    }

    [Fact]
    public void SlicingBreaksABigCubeIntoFiveAlongTheStroke()
    {
        Load("Cubes");
        var spawner = Find<cubeSpawner>("Main Camera");
        // Screen x 20 is past ZPlane's edge at 15, so the ray hits nothing and no slice starts.
        Click(20, 0);
        Assert.Equal(Vector3.zero, spawner.startSlice);
        Game.Press(0, -5, 5, true);
        Game.Press(0, 5, 5, false);
        Assert.Equal(new Vector3(10, 0, 0), spawner.endSlice - spawner.startSlice);
        UnityEngine.Object.Instantiate(spawner.cube, new Vector3(0, -8, 0), Quaternion.identity);
        Game.Wait(0.04f);
        // The press is at the cube's current height, since it has moved during the two frames.
        Game.Press(0, 0, Engine.scene.Last().transform.position.y, true);
        Game.Wait(0.06f);
        // A copy of a copy is named with "(Clone)" twice, so the pieces are copies made from the
        // clone.
        var pieces = Named("Cube(Clone)(Clone)");
        Assert.Equal(5, pieces.Length);
        Assert.All(pieces, p => Assert.True(p.transform.localScale.x == 0.2f && !p.GetComponent<TrailRenderer>().enabled && p.GetComponent<Rigidbody>().velocity.x > 0));
    }
}
