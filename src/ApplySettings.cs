using UnityEngine;


public class ApplySettings : MonoBehaviour
{
    private void Start()
    {
        
    }
    /// <summary>
    /// Maps a saved index 0 to 5 onto Unity's legacy QualityLevel values in ascending order; any
    /// other index, including negatives, falls back to Good.
    /// </summary>
    private QualityLevel GetQualityLevel(int index)
    {
        if (index == 0)
        {
            return QualityLevel.Fastest;
        }
        if (index == 1)
        {
            return QualityLevel.Fast;
        }
        if (index == 2)
        {
            return QualityLevel.Simple;
        }
        if (index == 3)
        {
            return QualityLevel.Good;
        }
        if (index == 4)
        {
            return QualityLevel.Beautiful;
        }
        if (index == 5)
        {
            return QualityLevel.Fantastic;
        }
        return QualityLevel.Good;
    }
    public void UseAutoQualitySettings()
    {
    }
}
