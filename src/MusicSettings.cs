/*
 * Writes two audio toggles to PlayerPrefs as 1 or 0 whenever their UI values change; nothing here
 * reads the stored values back.
 */
using UnityEngine;
using UnityEngine.UI;
public class MusicSettings : MonoBehaviour {

	public Toggle Carsound;
	public Toggle FXmusic;

	public MusicSettings()
	{

	}

	void Start()
    {    }

	void Update()
	{
	}

    /// <summary>
    /// Stores 1 under "carsound" when the Carsound toggle is on, else 0.
    /// </summary>
    public void CarMusicChanged()
    {
		if (Carsound.isOn) {
			PlayerPrefs.SetInt ("carsound", 1);
			Debug.LogError ("Carmusicchangingandactive");
		} 
		else
		{
            PlayerPrefs.SetInt("carsound", 0);
        }
    }

    /// <summary>
    /// Stores 1 for on and 0 for off under "fxmusic".
    /// </summary>
    public void FXMusicChanged()
    {
		if (FXmusic.isOn) {
			PlayerPrefs.SetInt("fxmusic", 1);
		} else {
			PlayerPrefs.SetInt("fxmusic", 0);
		}
    }
}
