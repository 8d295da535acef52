/*
 * Holds the level's timer and screens behind a static Instance set in Awake, so fail triggers can
 * reach LevelFailed, which stops the timer and shows the fail screen; coins add up in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class GameplayManager : MonoBehaviour {
	public static GameplayManager Instance;
	public Timer levelTimer;
	public GameObject fadeScreen;
	public GameObject levelFailedScreen;

	void Awake() {
		Instance = this;
	}

	public void LevelFailed() {
		levelTimer.StopTimer();
		levelFailedScreen.SetActive(true);
	}

	/// <summary>
	/// Adds to the player's coins saved under "Coins".
	/// </summary>
	public void CoinCollected(int amount) {
		// A missing key reads as 0, so the first award starts from nothing.
		PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + amount);
	}

	public IEnumerator CameraFadeCoroutine() {
		fadeScreen.SetActive(true);
		yield return new WaitForSeconds(1f);
		fadeScreen.SetActive(false);
	}

	public void BackToGameplay() {
		levelTimer.StartTimer(levelTimer.MaxTime);
	}
}
