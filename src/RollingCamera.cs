/*
 * Runs an intro camera and then hands control back to gameplay. Its camera and animator are
 * enabled only when the RCCCanvas canvas targets a display other than 0. DisableRollingCam freezes
 * the animation, starts the gameplay manager's fade, waits 1.3 seconds, returns to gameplay and
 * destroys this camera object.
 */
using UnityEngine;
using System.Collections;

public class RollingCamera : MonoBehaviour {
	private float startTime;
	public float speed = 2f;
	public float journeyTime = 4f;
	private float distance = 2f;
	public  float timecheck;
	GameObject Blackout;
	void Start () {
        
		startTime = Time.time;

            if (GameObject.Find("RCCCanvas").GetComponent<Canvas>().targetDisplay!=0)
            {
                GetComponent<Camera>().enabled = true;
            }

            // Blackout is the first child of the object tagged Blackoutscreen, so Start fails if
            // that object or child does not exist.
            Blackout = GameObject.FindGameObjectWithTag ("Blackoutscreen").transform.GetChild(0).gameObject;
		Debug.Log ("Function callerd");
                EnableAnimator ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	void Blackouthandler()
	{
		Blackout.SetActive (true);
		
	}

	void EnableAnimator()
	{
        if (GameObject.Find("RCCCanvas").GetComponent<Canvas>().targetDisplay != 0)
        {
            GetComponent<Animator>().enabled = true;
        }
    }

	void FadeInFadeOut()
	{
		StartCoroutine(GameplayManager.Instance.CameraFadeCoroutine());
	}

	IEnumerator DisabeRollingCamCoroutine()
	{
		GetComponent<Animator> ().speed=0;
		StartCoroutine (GameplayManager.Instance.CameraFadeCoroutine ());
		yield return new WaitForSeconds (1.3f);
		GameplayManager.Instance.BackToGameplay();
		Destroy(gameObject);
	}

	public void DisableRollingCam()
	{
		StartCoroutine(DisabeRollingCamCoroutine());
	}



}
