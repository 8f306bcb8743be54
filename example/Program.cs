/*
 * Builds a small game scene entirely in code and wires every component's fields before the first
 * frame. AddComponent runs Awake at once, but Start waits for the next frame. Frames advances the
 * engine, and Play applies one command word, lets three seconds pass and reports the visible
 * state. Main plays the command-line words in order on one shared scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/* The start: builds the scene in code (art blank), runs its frames and plays the player's words. */
public class Scene
{
    /// <summary>
    /// Field initialisers run before the constructor body, so this object is created first. Its
    /// tile children are added at the end of the constructor, still before any frame.
    /// </summary>
    public CombineMeshes tiles = Add<CombineMeshes>();
    public Transform[] tileParts = new Transform[3];
    public ComboTextPlusTwoScript plusTwo;
    public ComboTextPlusThreeScript plusThree;
    public ComboTextPlusFourScript plusFour;
    public EncourageTextKillScript encourageKill;
    Text text;
    MeterRotatorScript meter;
    AudioManager audio;

    /// <summary>
    /// A null parent leaves the new object at the root. The component is already awake when this
    /// returns.
    /// </summary>
    static T Add<T>(string name = "object", Component parent = null) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        return gameObject.AddComponent<T>();
    }

    static GameObject Part(string name, Component parent) => Add<MeshRenderer>(name, parent).gameObject;

    public Scene()
    {
        Add<Camera>();
        ColorManager colors = Add<ColorManager>();
        colors.texture = new Material();
        /* Blue, green, magenta, red, white, yellow; the backgrounds darker. */
        colors.textureEmissions = new[] { new Color(0, 0, 1), new Color(0, 1, 0), new Color(1, 0, 1), new Color(1, 0, 0), new Color(1, 1, 1), new Color(1, 1, 0) };
        // Each background moves 40% of the way to black: blue (0, 0, 1) becomes (0, 0, 0.6), and
        // alpha stays 1.
        colors.bkgrndColors = colors.textureEmissions.Select(emission => Color.Lerp(emission, new Color(0, 0, 0), 0.4f)).ToArray();
        Add<GameController>();
        Add<ScoreManager>();
        Add<ComboManager>();
        ComboTexts comboTexts = Add<ComboTexts>();
        // Children are added in this order, so ComboTexts' child indexes 0, 1 and 2 are +2, +3 and
        // +4.
        plusTwo = Add<ComboTextPlusTwoScript>("+2", comboTexts);
        plusThree = Add<ComboTextPlusThreeScript>("+3", comboTexts);
        plusFour = Add<ComboTextPlusFourScript>("+4", comboTexts);
        text = Add<Text>();
        // The text and both encouragement scripts share one object. displayedMessage is set after
        // Awake but before Start.
        text.gameObject.AddComponent<EncourageTextScript>().displayedMessage = text;
        encourageKill = text.gameObject.AddComponent<EncourageTextKillScript>();
        meter = Add<MeterRotatorScript>();
        meter.bars = new[] { Part("bar1", meter).transform, Part("bar2", meter).transform, Part("bar3", meter).transform };
        meter.barBrightness = Part("bar light", meter);
        VertLinesScript lines = Add<VertLinesScript>();
        lines.vertLines = Part("vertical lines", lines);
        SpiralParticles spiral = Add<SpiralParticles>();
        spiral.particles = Part("spiral particles", spiral);
        audio = Add<AudioManager>();
        audio.comboSound = Add<AudioSource>("combo", audio);
        audio.feverSound = Add<AudioSource>("fever", audio);
        Add<GooglePlay>().firstFeverAchId = "first_fever";
        Add<DifficultyManager>();
        tiles.gameObject.AddComponent<MeshFilter>();
        for (int i = 0; i < 3; i++)
        {
            tileParts[i] = Part("tile", tiles).transform;
            tileParts[i].localPosition = new Vector3(2 * i, i, 0);
            // Each tile gets its own three-vertex, one-triangle mesh, at local positions (0, 0,
            // 0), (2, 1, 0) and (4, 2, 0).
            tileParts[i].gameObject.AddComponent<MeshFilter>().sharedMesh = new Mesh { vertices = new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0) }, triangles = new[] { 0, 1, 2 } };
        }
    }

    public static void Frames(int seconds)
    {
        // Sixty frames per second matches the 1/60 s clock step. Zero or fewer seconds run
        // nothing.
        for (int i = 0; i < seconds * 60; i++) MonoBehaviour.RunFrame();
    }

    /// <summary>
    /// Joins, with spaces, the names of the parts that pass the test, in argument order. If none
    /// pass, the result is an empty string.
    /// </summary>
    static string Names<T>(Func<T, bool> test, params T[] parts) where T : Component => string.Join(" ", parts.Where(test).Select(part => part.gameObject.name));

    public string Play(string word)
    {
        ComboManager combo = ComboManager.ptr;
        switch (word)
        {
            case "hit": combo.comboCounter++; combo.ComboProcessor(); break;
            // The counter is reset before these two calls, which the tests show end fever and
            // return the bars.
            case "miss": combo.comboCounter = 0; combo.TransitionForFever(); combo.ClearComboBar(); break;
            case "encourage": EncourageTextScript.ptr.PushMessage(); break;
            case "color": ColorManager.ptr.EnvironmentColorChangeMain(); break;
            case "end": plusTwo.Kill(); plusThree.Kill(); plusFour.Kill(); encourageKill.KillEncourageText(); break;
            // An unknown word returns at once, without running frames.
            default: return word + ": unknown, skipped";
        }
        Frames(3);
        // activeSelf is each object's own flag, so a part counts as shown even if its parent is
        // hidden.
        string shown = Names<Component>(part => part.gameObject.activeSelf, plusTwo, plusThree, plusFour, meter.barBrightness.transform, VertLinesScript.ptr.vertLines.transform, SpiralParticles.ptr.particles.transform);
        // Encouragement is empty while its object is hidden. A bar counts as dropped below y 0,
        // and achievements print as [id, progress].
        return $"{word}: combo {combo.comboCounter}, score {ScoreManager.ptr.score}, fever {combo.isFeverMode}, shown [{shown}], encouragement [{(text.gameObject.activeSelf ? text.text : "")}], "
            + $"bars dropped [{Names(bar => bar.localPosition.y < 0, meter.bars)}], sounds [{Names(sound => sound.isPlaying, audio.comboSound, audio.feverSound)}], "
            + $"achievements [{string.Join(" ", Social.reportedProgress)}], background {Camera.main.backgroundColor}, emission {ColorManager.ptr.texture.GetColor("_EmissionColor")}";
    }

    static void Main(string[] args)
    {
        Scene scene = new Scene();
        Frames(1);
        Console.WriteLine($"combined mesh: {scene.tiles.GetComponent<MeshFilter>().mesh.vertices.Length} vertices, {scene.tileParts.Count(tile => tile.gameObject.activeSelf)} tiles shown");
        foreach (string word in args) Console.WriteLine(scene.Play(word));
    }
}
