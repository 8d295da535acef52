/*
 * Applies the saved graphics quality when the object starts. If the auto flag pref is 1, it
 * re-saves the flag and uses Good. Otherwise it maps the stored quality index to a QualityLevel
 * and applies it.
 */
using UnityEngine;


public class ApplySettings : MonoBehaviour
{
    private void Start()
    {
        if (PlayerPrefs.GetInt(ConstantIdentifiers.Auto_Graphics_Quality_Pref) == 1)
        {
            UseAutoQualitySettings();
        }
        else
        {
            // Passing false as the second argument switches level without applying expensive
            // changes.
            QualitySettings.SetQualityLevel((int)GetQualityLevel(PlayerPrefs.GetInt(ConstantIdentifiers.Graphics_Quality_Pref)), false);
        }
    }
    /// <summary>
    /// Maps 0–5 to Fastest through Fantastic, and any other value, such as 7 or -1, to Good. A
    /// missing pref reads as 0 and so gives Fastest.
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
    /// <summary>
    /// Saves the auto flag and applies the level that GetQualityLevel falls back to.
    /// </summary>
    public void UseAutoQualitySettings()
    {
        PlayerPrefs.SetInt(ConstantIdentifiers.Auto_Graphics_Quality_Pref, 1);
        QualitySettings.SetQualityLevel((int)QualityLevel.Good, false);
    }
}
