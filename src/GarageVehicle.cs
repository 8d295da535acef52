/*
 * Holds per-vehicle garage data and lets a trigger volume drive the garage's selection state. When
 * a collider tagged Player enters, the trigger's parent object becomes the pending selection and
 * the selection panel opens. On exit the pending selection is cleared, all panels close and the
 * garage is enabled again.
 */
using UnityEngine;
using System;

[Serializable]
public sealed  class GarageVehicleProps{
	[SerializeField]
	public string name;
	[SerializeField]
	public string Transmission;
	[SerializeField]
	public string EngineType;
	[SerializeField]
	public string DriveConfiguration;
	[SerializeField]
	public string TopSpeed;
	[SerializeField]
	public string HorsePower;
	[SerializeField]
	public string Acceleration;
	[SerializeField]
	public string Torque;
	[SerializeField]
	public GameObject vehicle;
	[SerializeField]
	public Transform colorSelCamPosition;
	[SerializeField]
	public int Price;

}

public class GarageVehicle : MonoBehaviour {
	private void OnTriggerEnter(Collider other)
	{
		if(other.tag.Equals("Player"))
		{
			GarageController.Instance.SetAboutToSelectVehicle(transform.parent.gameObject);
			GarageController.Instance.ShowVehicleSelPanel();
		}
	}
	private void OnTriggerExit(Collider other)
	{
        if (other.tag.Equals("Player"))
		{
			GarageController.Instance.SetAboutToSelectVehicle(null);
			GarageController.Instance.DeavtiveAllPanels();
			GarageController.Instance.EnableGarage();
		}
	}
}
