// Stand-in for RCC_CarControllerV3, a third-party car controller that no registry serves: only the
// member that the game reads, the speed in km/h, set by whatever drives the car.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
	public float speed;
}
