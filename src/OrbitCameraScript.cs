using UnityEngine;

public class OrbitCameraScript : MonoBehaviour
{
	public GameObject Target;
	public float yminLimit = -0.1f;
	public float ymaxLimit = 0.1f;
	public float RotateAmount = 15;

	void LateUpdate ()
	{
		OrbitCamera ();
	}
	public void OrbitCamera ()
	{
		bool shiftHeld = Input.GetKey (KeyCode.LeftShift) || Input.GetKey (KeyCode.RightShift);
		if (Input.GetMouseButton(0))
		{
			Vector3 target = Target.transform.position;
			Debug.Log ("target" + target);
			// Mouse X drives the y_rotate argument and Mouse Y the x_rotate one, so horizontal
			// drag turns about the vertical axis.
			float rotatex = Input.GetAxis ("Mouse X") * RotateAmount;
			float rotatey=  Input.GetAxis ("Mouse Y") * RotateAmount;
			OrbitCamera (target , rotatex,rotatey);
		}
	}


	//target is specifies for which target camera will orbit
	//y_rotate spefies rotation along y axis
	// x_rotate specifies rotation along x axis
	public void OrbitCamera (Vector3 target, float y_rotate, float x_rotate)
	{
		//to hault auto camera roration
		Vector3 vTemp = transform.eulerAngles;
		// Zeroing roll first keeps the two RotateAround calls from piling up tilt over frames.
		vTemp.z = 0;
		transform.eulerAngles = vTemp;

		transform.RotateAround (target, Vector3.up, y_rotate);
		transform.RotateAround (target, transform.rotation * Vector3.left, x_rotate);
		// LookAt after both rotations keeps the target centred whatever the orbit did.
		transform.LookAt (target);
	}

}
