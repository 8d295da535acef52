/*
 * Garage UI state behind a static Instance set in Awake: it remembers the vehicle on offer and
 * switches panels, hiding the garage panel when vehicle selection is shown, or hiding every panel
 * in panels.
 */
using UnityEngine;

public class GarageController : MonoBehaviour {
	public static GarageController Instance;
	public GameObject garagePanel;
	public GameObject vehicleSelPanel;
	public GameObject[] panels;
	public GameObject aboutToSelectVehicle;

	void Awake() {
		Instance = this;
	}

	public void SetAboutToSelectVehicle(GameObject vehicle) {
		aboutToSelectVehicle = vehicle;
	}

	public void ShowVehicleSelPanel() {
		garagePanel.SetActive(false);
		vehicleSelPanel.SetActive(true);
	}

	public void DeavtiveAllPanels() {
		foreach (GameObject panel in panels) {
			panel.SetActive(false);
		}
	}

	public void EnableGarage() {
		garagePanel.SetActive(true);
	}
}
