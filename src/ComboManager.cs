using UnityEngine;
using System.Collections;

/// <summary>
/// Turns comboCounter milestones into bonus points, texts, meter drops and sounds. It reads
/// comboCounter but never changes it.
/// </summary>
public class ComboManager : MonoBehaviour {

    public static ComboManager ptr;

    /* Counter that resets after a player misses a tile. */
    [Tooltip("Counter that resets after a player misses a tile.")]
    public int comboCounter = 0; 
    /* If set to true, game moves into fever mode! */
    [Tooltip("If set to true, this mode begins...")]
    public bool isFeverMode = false;

    void Awake()
    {
        ptr = this;
    }

    /* It allows for multiple points to be scored from
     * several successful combos. The base points are why the comboCounter seems inaccurate. */
    public void ComboProcessor()
    {
        // Only exactly 3, 6 and 9 act; they add 1, 2 and 3 bonus points, so 6 extra in total by 9.
        switch (comboCounter)
        {
            case 3:
                ScoreManager.ptr.IncrementScore();
                ComboTexts.ptr.ShowComboText(0);
                MeterRotatorScript.ptr.DropBar1();
                VertLinesScript.ptr.EnableVertLinesOnly();
                AudioManager.ptr.PlayComboSound();
                break;
            case 6:
                ScoreManager.ptr.IncrementScore();
                ScoreManager.ptr.IncrementScore();
                ComboTexts.ptr.ShowComboText(1);
                MeterRotatorScript.ptr.DropBar2();
                VertLinesScript.ptr.EnableVertLinesOnly();
                AudioManager.ptr.PlayComboSound();
                break;
            case 9:
                ScoreManager.ptr.IncrementScore();
                ScoreManager.ptr.IncrementScore();
                ScoreManager.ptr.IncrementScore();
                SpiralParticles.ptr.EnableSpiralParticles();
                EncourageTextScript.ptr.FeverMessage();
                ComboTexts.ptr.ShowComboText(2);
                MeterRotatorScript.ptr.DropBar3();
                MeterRotatorScript.ptr.EnableBarBrightness();
                /* HEY!!! You just unlocked an achievement!!! */
                GooglePlay.ptr.FirstFeverAch();
                AudioManager.ptr.PlayComboSound();
                AudioManager.ptr.PlayFeverSound();
                break;
        }

        /* This conditional statement checks to see if the combo bar is clear. This code works
         * when player enters fever mode by completing a combo. */
        if (comboCounter > 9 && isFeverMode == false)
        {
            isFeverMode = true;
            StartCoroutine("EnableFeverEnvironment");
        }      
    }

    /// <summary>
    /// Only the flag is cleared; the counter and bars stay as they are.
    /// </summary>
    public void TransitionForFever()
    {
        /* This section of code leaves fever mode if it is active. */
        if (isFeverMode)
        {
            isFeverMode = false;
        }
    }

    /* This function returns the combo bars to their starting position. */
    public void ClearComboBar()
    {
        MeterRotatorScript.ptr.ReturnBars();
    }

    IEnumerator EnableFeverEnvironment()
    {
        yield return null;
    }
}
