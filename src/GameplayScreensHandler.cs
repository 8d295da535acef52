using UnityEngine;

public class GameplayScreensHandler : MonoBehaviour {
	/// <summary>
	/// Fails the level the same way as time over and the fail objects do.
	/// </summary>
	public static void LevelDidFailed() {
		GameplayManager.Instance.LevelFailed();
	}
}
