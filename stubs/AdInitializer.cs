// Stand-in for AdInitializer, the game's door to ad and in-app purchase services, which are not
// rebuilt here: no ad is shown, and every purchase answers unpaid and gives nothing.
using UnityEngine;

public class AdInitializer : MonoBehaviour {
	public static void ShowStartButtonPressAdd() {
		Debug.Log("Ads stand-in: no ad shown");
	}

	public static void PurchaseCoinsOne() {
		Debug.Log("Billing stand-in: coins purchase unpaid, no coins given");
	}
}
