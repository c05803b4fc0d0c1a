/*
 * Builds a demo scene on the stub engine, wires each script's fields by hand, and runs
 * quarter-second frames until the application stops playing. In each pass, Engine.Frame first
 * starts new behaviours and runs their Update. The loop then calls the scripts' public methods
 * itself and prints the time, each renderer's material, the LED colour, both stick positions and
 * whether the song plays. Only frame 11 presses Escape, so the loop is expected to end after
 * twelve frames, at Time.time 3.00.
 */
using System;
using UnityEngine;

// Plays the scene: builds it, fills the scripts' fields, runs frames and fires its events.
Material Mat(string name) => new Material { name = name };
T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();
// A renderer whose material is null prints as none.
string Shows(GameObject o) => o.GetComponent<Renderer>().material?.name ?? "none";

GameObject Shown(string name, Material material)
{
    var r = Add<Renderer>(name);
    r.material = material;
    return r.gameObject;
}

var scene = Add<ChangeToChecker>("Scene");
scene.checker = Mat("checker");
// Each chained assignment gives the renderer and the script's default slot the same Material
// instance.
var character = scene.Character = Shown("Character", scene.charDefaultMat = Mat("skin"));
scene.Floor = Shown("Floor", scene.floorDefaultMat = Mat("wood"));
scene.hand = Shown("Hand", scene.handDefaultMat = Mat("glove"));

var ivory = Mat("ivory");
var keys = Shown("Keys", ivory).AddComponent<KeyChangeMat>();
var keyboard = Shown("Keyboard", ivory).AddComponent<KeyboardWave>();
(keys.mat, keyboard.mat) = (Mat("lit"), Mat("wave"));
GameObject key = null;
// Two keys go under each board, and key ends as the last one made, a child of the keyboard.
foreach (var board in new Component[] { keys, keys, keyboard, keyboard }) (key = Shown("Key", ivory)).transform.parent = board.transform;

var orbit = Add<LedStickRotate>("LedStick");
(orbit.transform.parent, orbit.speed) = (character.transform, 90);
var circle = Add<ledStick>("LedStickCircling");
circle.target = character.transform;

var signal = Add<SignalPlayer>("Signal");
(signal.mat, signal.playerObj) = (Mat("led"), character);
signal.colors = new[] { new Color(0, 0, 1), new Color(0, 0.5f, 1) };
signal.materials = new[] { Mat("toon"), Mat("metal"), Mat("glass") };

// song is the value of the chained assignment, the AudioSource, not the playerScript.
var song = Add<playerScript>("Player").audioSource = Add<AudioSource>("Song");
song.clip = new AudioClip { name = "song" };

var copy = Add<CopyUVs>("BodyScan");
(copy.sourceMeshFilter = copy.gameObject.AddComponent<MeshFilter>()).mesh = new Mesh { vertices = new Vector3[4], uv = new Vector2[4] };
var doll = copy.targetSkinnedMeshRenderer = Add<SkinnedMeshRenderer>("PaperDoll");
doll.sharedMesh = new Mesh { vertices = new Vector3[4] };
Add<EscToQuit>("Quit");

for (int frame = 0; Application.isPlaying; frame++)
{
    Engine.Frame(0.25f, frame == 11 ? [KeyCode.Escape] : []);
    if (frame == 0) Console.WriteLine($"CopyUVs gave the skinned mesh {doll.sharedMesh.uv.Length} UVs");
    scene.ToggleChecker();
    keys.KeySetMaterial();
    keyboard.KeySetMaterial();
    signal.ChangeShader();
    signal.SignalR();
    Console.WriteLine($"{Time.time:F2}s character {Shows(character)}, floor {Shows(scene.Floor)}, hand {Shows(scene.hand)}, keys {Shows(keys.gameObject)}, " +
        $"keyboard {Shows(keyboard.gameObject)}/{Shows(key)}, LED {signal.mat.GetColor("_Color2")}, sticks {orbit.transform.position} {circle.transform.position}, song {song.isPlaying}");
}
