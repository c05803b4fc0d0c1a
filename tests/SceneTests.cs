/*
 * Exercises each scene script against the stub engine. Each test wires a script's fields by hand,
 * then calls its public methods or runs Engine.Frame so that Start and Update fire, and checks
 * material names, positions, colours or play state. Engine, Time and AudioSettings are static, so
 * frames also update behaviours left by earlier tests and the clocks keep accumulating.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One class: its tests take turns on the engine's static state.
public class SceneTests
{
    static Material Mat(string name) => new Material { name = name };

    static GameObject Shown(string material)
    {
        var o = new GameObject(material);
        o.AddComponent<Renderer>().material = Mat(material);
        return o;
    }

    /// <summary>
    /// A null material yields an empty name, so it shows as an extra space between its neighbours.
    /// </summary>
    static string Shows(params GameObject[] objects) => string.Join(" ", objects.Select(o => o.GetComponent<Renderer>().material?.name));

    [Fact]
    public void ToggleCheckerSwapsCheckerAndDefaultsAndSkipsAnInactiveHand()
    {
        GameObject c = Shown("c"), f = Shown("f"), h = Shown("h");
        var s = c.AddComponent<ChangeToChecker>();
        (s.Character, s.Floor, s.hand, s.checker, s.charDefaultMat, s.floorDefaultMat, s.handDefaultMat) = (c, f, h, Mat("x"), Mat("c"), Mat("f"), Mat("h"));
        // The first toggle shows checker x on all three, the second restores the defaults, and the
        // third, with the hand inactive, puts x on the character and floor only.
        foreach (var (active, shown) in new[] { (true, "x x x"), (true, "c f h"), (false, "x x h") })
        {
            h.SetActive(active);
            s.ToggleChecker();
            Assert.Equal(shown, Shows(c, f, h));
        }
    }

    [Fact]
    public void CopyUVsCopiesOnlyBetweenMeshesOfOneVertexCount()
    {
        foreach (var vertices in new[] { 1, 2 })
        {
            var c = Shown("o").AddComponent<CopyUVs>();
            (c.sourceMeshFilter = c.gameObject.AddComponent<MeshFilter>()).mesh = new Mesh { vertices = new Vector3[1], uv = new Vector2[1] };
            (c.targetSkinnedMeshRenderer = c.gameObject.AddComponent<SkinnedMeshRenderer>()).sharedMesh = new Mesh { vertices = new Vector3[vertices] };
            Engine.Frame(0.1f);
            // With one vertex on each mesh the UV array is expected to be copied across, and with
            // two the target's uv stays null.
            Assert.Equal(vertices == 1 ? c.sourceMeshFilter.mesh.uv : null, c.targetSkinnedMeshRenderer.sharedMesh.uv);
        }
    }

    [Fact]
    public void EscapeQuits()
    {
        Shown("q").AddComponent<EscToQuit>();
        Engine.Frame(0.1f);
        Assert.True(Application.isPlaying);
        Engine.Frame(0.1f, KeyCode.Escape);
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void KeySetMaterialColoursTheKeys()
    {
        var keys = new[] { Shown("o"), Shown("o"), Shown("o"), Shown("o") };
        keys[1].transform.parent = keys[0].transform;
        keys[3].transform.parent = keys[2].transform;
        var k = keys[0].AddComponent<KeyChangeMat>();
        var w = keys[2].AddComponent<KeyboardWave>();
        (k.mat, w.mat) = (Mat("k"), Mat("w"));
        k.KeySetMaterial();
        w.KeySetMaterial();
        // Each script's object has one child. KeyChangeMat is expected to give both of its keys k,
        // while KeyboardWave leaves its own renderer with no material and gives its child w.
        Assert.Equal("k k  w", Shows(keys));
    }

    [Fact]
    public void LedSticksCircleTheirCentreKeepingTheirHeight()
    {
        var turn = Shown("t").AddComponent<LedStickRotate>();
        var circle = Shown("l").AddComponent<ledStick>();
        turn.transform.parent = circle.target = Shown("c").transform;
        circle.target.position = new Vector3(1, 0, 2);
        turn.transform.position = circle.transform.position = new Vector3(0, 3, 0);
        Engine.Frame(0.5f);
        Engine.Frame(0.5f);
        // After two half-second frames, LedStickRotate's angle follows the accumulated Time.time
        // taken as degrees, while ledStick is expected at 1 radian, the one second of frames this
        // test ran. Both sit at radius 5 around the target at (1, 0, 2).
        double a = Time.time * Math.PI / 180;
        foreach (var (p, x, z) in new[] { (turn.transform.position, Math.Sin(a), Math.Cos(a)), (circle.transform.position, Math.Cos(1), Math.Sin(1)) })
        {
            Assert.Equal(1 + 5 * x, p.x, 1e-4);
            Assert.Equal(3, p.y);
            Assert.Equal(2 + 5 * z, p.z, 1e-4);
        }
    }

    [Fact]
    public void SignalsStepThroughShadersAndColoursAndWrap()
    {
        var s = Shown("s").AddComponent<SignalPlayer>();
        (s.playerObj, s.materials, s.mat, s.blueStrength) = (s.gameObject, new[] { Mat("a"), Mat("b") }, Mat("led"), 2);
        s.colors = new[] { new Color(0, 0, 0.25f), new Color(0, 0, 0.5f) };
        // Each pass steps to the next material and colour. blueStrength 2 doubles blue 0.25 and
        // 0.5 to 0.5 and 1, and the third pass wraps back to the first pair.
        foreach (var (shader, blue) in new[] { ("a", 0.5f), ("b", 1f), ("a", 0.5f) })
        {
            s.ChangeShader();
            s.SignalR();
            Assert.Equal(shader, Shows(s.playerObj));
            Assert.Equal(blue, s.mat.GetColor("_Color2").b);
        }
    }

    [Fact]
    public void SongPlaysOneSecondOfDspTimeAfterStart()
    {
        var p = Shown("p").AddComponent<playerScript>();
        (p.BPM, p.audioSource) = (100, p.gameObject.AddComponent<AudioSource>());
        p.audioSource.clip = new AudioClip();
        Engine.Frame(0.5f);
        // BPM 100 gives 60 / 100 = 0.6 seconds per beat.
        Assert.Equal(0.6f, p.secPerBeat);
        Engine.Frame(0.9f);
        Assert.False(p.audioSource.isPlaying);
        // Start ran in the first frame, so 0.9 s later the song is silent, and after 0.2 s more,
        // 1.1 s in total, it plays.
        Engine.Frame(0.2f);
        Assert.True(p.audioSource.isPlaying);
    }
}
