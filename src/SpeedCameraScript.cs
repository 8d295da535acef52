/*
 * Acts as a speed-check trigger. On entry it reads the first car controller found in the scene. At
 * a speed of 140 or more it awards 20000 coins, shows a message and switches itself off for
 * ReEnableDuration seconds; below 140 it only shows a prompt to go faster.
 */
using UnityEngine;


	public class SpeedCameraScript : MonoBehaviour {

		private RCC_CarControllerV3 RccCarcontroller;
		public GameObject MessageScreen;
		public float ReEnableDuration=10f;
		// Use this for initialization
		void Start () {
			RccCarcontroller = FindObjectOfType<RCC_CarControllerV3>();
		}

		// Update is called once per frame
		void Update () {
		
		}

		public void EnableAgain()
		{
			this.gameObject.SetActive(true);
		}
		void OnTriggerEnter(Collider other)
		{
		
			// The controller is looked up again here in case none existed when Start ran.
			if (RccCarcontroller == null)
			{
				RccCarcontroller = FindObjectOfType<RCC_CarControllerV3>();
			}
			if (RccCarcontroller.speed >= 140)
			{
				FindObjectOfType<GameplayManager>().CoinCollected(20000);
				MessageScreen.GetComponent<CoinsEarnedScreen>().SetMessage("Congratulations You Earned 20000 Coins For Getting Speed More Than 140");
				MessageScreen.SetActive(true);
				
				Debug.LogError(RccCarcontroller.speed);
				this.gameObject.SetActive(false);
				Invoke("EnableAgain",ReEnableDuration);
			} else
			{
				MessageScreen.GetComponent<CoinsEarnedScreen>().SetMessage("You Have Lower Speed Please Increase Your Speed More Than 140 km/h");
				MessageScreen.SetActive(true);

			}
		}
	}
