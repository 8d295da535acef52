/*
 * Button handlers for the main menu: showing and hiding the settings dialog, a coin purchase, a
 * store link, and starting play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	public GameObject settingsDialog;

	public void OpenSettingsDialog()
	{
		settingsDialog.SetActive (true);
	}

	public void CloseSettingsDialog()
	{
		settingsDialog.SetActive (false);
	}
	public void PurchaseCoinOne()
	{
		AdInitializer.PurchaseCoinsOne();
	}
	public void MoreAppsButtonPressed()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void Play()
	{
		AdInitializer.ShowStartButtonPressAdd();
		// The name of the scene to load is saved before the loading scene is opened.
		PlayerPrefs.SetString ("MASHSceneToLoadName", "Gameplay");
		SceneManager.LoadScene ("MASHInGameLoading");
	}
}
