using UnityEngine;
using System.Collections;

/// <summary>
/// Fades the camera background and the shared tile material's emission towards a newly picked
/// colour pair.
/// </summary>
public class ColorManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake so other scripts can reach it from their Start; if several exist, the last one
    /// to wake wins.
    /// </summary>
    public static ColorManager ptr;

    /* This is for the textured cubes. */
    [Tooltip("The color-based texture on all tile sides in all rows.")]
    public Material texture; 
    /* This array holds the 6 colors to be shuffled in Unity. Index 0 is the first color, and that is the color all the tiles will start off with. */
    [Tooltip("A standard array of the 6 colors.")]
    public Color[] bkgrndColors = new Color[6];
    /* This array holds the corresponding emission colors for texture game object. */
    [Tooltip("A standard array of the 6 texture emissions — in the following order: blue, green, magenta, red, white, yellow.")]
    public Color[] textureEmissions = new Color[6];

    /* A hashtable to the 2 arrays. Not much I can do about this being public since it's a very complex data structure. */
    public Hashtable colorMaps = new Hashtable();

    Color[] shuffled = new Color[6];

    void Awake()
    {
        ptr = this;
    }

    void Start()
    {
        /* We insert the colors and their corresponding emission colors into the hashtable. */
        int i = 0;
        foreach (Color color in bkgrndColors) {
            // Colours are the keys, so two equal background colours share one entry and the later
            // emission wins. textureEmissions needs at least as many entries as bkgrndColors.
            colorMaps[color] = textureEmissions[i];
            i++;
        }

        /* The starting order of background colors from Unity. */
        shuffled = bkgrndColors;

        /* We need to turn this setting on to change the emission color. */
        texture.EnableKeyword("_EMISSION");

        EnvironmentColorChangeMain();
    }

    public void EnvironmentColorChangeMain()
    {
        // Each call starts another run, and overlapping runs all write the same camera and
        // material.
        StartCoroutine("EnvironmentColorChange");
    }

    IEnumerator EnvironmentColorChange()
    {
        /* The colors that the level will flow into. */
        GameController.ptr.shuffleArray(ref shuffled);
        // Whatever shuffleArray leaves at index 0 becomes the next target.
        Color targetBackground = shuffled[0];
        // Start must have filled colorMaps already: a missing key gives null, and unboxing null to
        // Color throws.
        Color targetTexture = (Color)colorMaps[targetBackground];

        // Only the background is tested, so the emission stops wherever it has reached when the
        // background arrives.
        while (Camera.main.backgroundColor != targetBackground)
        {
            // Each frame closes a fraction t of the remaining gap, where t = PingPong(Time.time,
            // 0.25) swings between 0 and 0.25. For example, t = 0.25 closes a quarter.
            Color lerpedBackground = Color.Lerp(Camera.main.backgroundColor, targetBackground, Mathf.PingPong(Time.time, 0.25f));
            Camera.main.backgroundColor = lerpedBackground;

            Color lerpedTexture = Color.Lerp(texture.GetColor("_EmissionColor"), targetTexture, Mathf.PingPong(Time.time, 0.25f));
            texture.SetColor("_EmissionColor", lerpedTexture);

            yield return null;
        }

        yield return null;
    }
}
