/*
 * Keeps the graphics quality level, its PlayerPrefs entry and the dropdown in step, and restores
 * the saved level on Start (0 when nothing was saved).
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;


public class Settings : MonoBehaviour {

	public Dropdown graphicsQualityDD;
	public Toggle autoGqToggle;

	// Use this for initialization
	void Start () {
		RememberLastSettings ();
	}



	#region Graphics Settings
	void RememberLastSettings(){
		SetQualitySettings (PlayerPrefs.GetInt (ConstantIdentifiers.Graphics_Quality_Pref));
	}

	public void GQDropdown_OnValueChange()
	{
		Debug.Log("Dropdown Value Changed Now to: " + graphicsQualityDD.value);
		SetQualitySettings (graphicsQualityDD.value);
	}

	public void SetQualitySettings(int gqValue){
		PlayerPrefs.SetInt (ConstantIdentifiers.Graphics_Quality_Pref, gqValue);
		// Passing false skips applying expensive changes such as anti-aliasing.
		QualitySettings.SetQualityLevel (gqValue, false);

		graphicsQualityDD.value = gqValue;
	}
	#endregion
}
