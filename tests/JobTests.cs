/*
 * Each test builds a fresh Scene and reads its parts through the static ptr fields, which each
 * Awake points at the newest instance. The engine's frame lists, clock and Social's progress are
 * static and shared across tests, so parallel runs are turned off.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /* A new scene of the start's, its colour fade ended. */
    static Scene Started()
    {
        Scene scene = new Scene();
        // Cleared after construction because the dictionary keeps reports from earlier tests.
        Social.reportedProgress.Clear();
        // Three seconds are 180 frames; every Start runs on the first of them.
        Scene.Frames(3);
        return scene;
    }

    [Fact]
    public void ColorFadeArrivesAtABackgroundWithItsEmission()
    {
        new Scene();
        ColorManager colors = ColorManager.ptr;
        Color[] backgrounds = (Color[])colors.bkgrndColors.Clone();
        for (int change = 0; change < 2; change++)
        {
            Scene.Frames(3);
            // Color's == matches within 1e-5. If no background matches, the index is −1 and the
            // next line throws.
            int index = Array.FindIndex(backgrounds, color => color == Camera.main.backgroundColor);
            // Compares strings rounded to two decimals, not exact values.
            Assert.Equal(colors.textureEmissions[index].ToString(), colors.texture.GetColor("_EmissionColor").ToString());
            colors.EnvironmentColorChangeMain();
        }
    }

    [Fact]
    public void CombineMeshesBakesWorldPositionsAndHidesChildren()
    {
        Scene scene = Started();
        Mesh combined = scene.tiles.GetComponent<MeshFilter>().mesh;
        Mesh tile = scene.tileParts[0].GetComponent<MeshFilter>().sharedMesh;
        // Every tile's vertices are shifted by that tile's world position, using tile 0's values
        // since all are equal. For example, tile 1 at (2, 1, 0) turns (1, 0, 0) into (3, 1, 0).
        Assert.Equal(scene.tileParts.SelectMany(part => tile.vertices.Select(vertex => vertex + part.position)), combined.vertices);
        // The third tile follows six vertices, so its 0, 1, 2 become 6, 7, 8.
        Assert.Equal(tile.triangles.Select(index => index + 6), combined.triangles.Skip(6));
        Assert.DoesNotContain(scene.tileParts, part => part.gameObject.activeSelf);
        Assert.True(scene.tiles.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(3, 0)]
    [InlineData(6, 1)]
    [InlineData(9, 2)]
    public void ComboMilestoneGivesItsRewards(int count, int index)
    {
        Started();
        ComboManager combo = ComboManager.ptr;
        combo.comboCounter = count;
        combo.ComboProcessor();
        bool fever = count == 9;
        MeterRotatorScript meter = MeterRotatorScript.ptr;
        Text message = EncourageTextScript.ptr.displayedMessage;
        // One call scores 1, 2 or 3 for counts 3, 6 or 9.
        Assert.Equal(index + 1, ScoreManager.ptr.score);
        // Exactly one combo text, the child at index, is shown. Single throws if none or several
        // are.
        Assert.Equal(index, Enumerable.Range(0, 3).Single(text => ComboTexts.ptr.transform.GetChild(text).gameObject.activeSelf));
        // Only the bar at index has dropped, because each test starts from a new scene.
        Assert.Equal(index, Enumerable.Range(0, 3).Single(bar => meter.bars[bar].localPosition.y < 0));
        /* Lines, combo sound, fever sound, particles, brightness, fever text, achievement. */
        Assert.Equal(new[] { !fever, true, fever, fever, fever, fever, fever }, new[] {
            VertLinesScript.ptr.vertLines.activeSelf, AudioManager.ptr.comboSound.isPlaying, AudioManager.ptr.feverSound.isPlaying,
            SpiralParticles.ptr.particles.activeSelf, meter.barBrightness.activeSelf,
            message.gameObject.activeSelf && message.text == "F E V E R", Social.reportedProgress.Values.Sum() == 100 });
        // Fever effects show at 9, but the flag is not yet set.
        Assert.False(combo.isFeverMode);
    }

    [Fact]
    public void ComboBreakEndsFeverAndReturnsBars()
    {
        Started();
        ComboManager combo = ComboManager.ptr;
        // Runs each count from 1 to 11 once and leaves the counter at 12.
        for (combo.comboCounter = 1; combo.comboCounter <= 11; combo.comboCounter++) combo.ComboProcessor();
        /* Only 3, 6 and 9 give points; fever begins above 9 and stays. */
        Assert.Equal(6, ScoreManager.ptr.score);
        Assert.True(combo.isFeverMode);
        // These are the same two calls that Play's miss makes, but without resetting the counter.
        combo.TransitionForFever();
        combo.ClearComboBar();
        Assert.False(combo.isFeverMode);
        // Bars go back to their recorded start, which is y 0 here.
        Assert.All(MeterRotatorScript.ptr.bars, bar => Assert.Equal(0, bar.localPosition.y));
        Assert.False(MeterRotatorScript.ptr.barBrightness.activeSelf);
    }

    [Fact]
    public void ComboTextsHideAtStartAndOnKill()
    {
        Scene scene = Started();
        Component[] texts = { scene.plusTwo, scene.plusThree, scene.plusFour };
        Assert.DoesNotContain(texts, text => text.gameObject.activeSelf);
        for (int index = 0; index < 3; index++) ComboTexts.ptr.ShowComboText(index);
        scene.plusTwo.Kill();
        scene.plusThree.Kill();
        scene.plusFour.Kill();
        Assert.DoesNotContain(texts, text => text.gameObject.activeSelf);
    }

    [Fact]
    public void EncouragementShowsAMessageOrFeverAndHides()
    {
        Scene scene = Started();
        Text text = EncourageTextScript.ptr.displayedMessage;
        Assert.False(text.gameObject.activeSelf);
        EncourageTextScript.ptr.PushMessage();
        Assert.Contains(text.text, new[] { "S U P E R B", "I N S A N E", "M A G N I F I C E N T", "B R I L L I A N T", "E X C E L L E N T", "P E R F E C T O", "F I R S T  C L A S S" });
        Assert.True(text.gameObject.activeSelf);
        scene.encourageKill.KillEncourageText();
        Assert.False(text.gameObject.activeSelf);
        // Only the text is checked, not whether it is shown.
        EncourageTextScript.ptr.FeverMessage();
        Assert.Equal("F E V E R", text.text);
    }

    [Fact]
    public void ShuffleReordersAndKeepsEveryItem()
    {
        int[] items = Enumerable.Range(0, 20).ToArray();
        new GameObject("game").AddComponent<GameController>().shuffleArray(ref items);
        // This can fail by chance only if the shuffle keeps the order, one case in 20!.
        Assert.NotEqual(Enumerable.Range(0, 20), items);
        // Sorting back gives 0 to 19, so nothing was lost or doubled.
        Assert.Equal(Enumerable.Range(0, 20), items.OrderBy(item => item));
    }
}
