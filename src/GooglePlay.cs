/*
 * Reports the first-fever achievement at progress 100 under the configured id and ignores whether
 * the report succeeded.
 */
using UnityEngine;

public class GooglePlay : MonoBehaviour {

    public static GooglePlay ptr;

    [Tooltip("The first-fever achievement's id.")]
    public string firstFeverAchId;

    void Awake()
    {
        ptr = this;
    }

    public void FirstFeverAch()
    {
        Social.ReportProgress(firstFeverAchId, 100.0, (bool success) => { });
    }
}
