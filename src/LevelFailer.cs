using UnityEngine;

/* Sends a message to the "gameManager" gameobject when *
 * an object with the specified tag collides with       *
 * this object or enters this trigger.                  *
 * The default tag to compare is the player collider.   *
 * This tag is specified by the property "Tag To Compare" */
 
public class LevelFailer : MonoBehaviour {

	public GameObject gameManager;
	public string tagToCompare = "PlayerCollider";
	
	/// <summary>
	/// An assigned gameManager wins; the search runs only when the field is empty.
	/// </summary>
	void Start(){
		if (!gameManager){
			gameManager = FindObjectOfType<GameplayManager>().gameObject;
		}
	}
	
	void OnTriggerEnter(Collider other) {
		Debug.Log ("collllll: " + other.tag);
		
		// Both trigger and solid contact report the failure, so either collider type on this
		// object works.
		if (other.CompareTag(tagToCompare)){
			gameManager.SendMessage("LevelFailed");
		}
	}
	
	void OnCollisionEnter(Collision other) {
		Debug.Log ("collllll: " + other.gameObject.tag);
		
		if (other.gameObject.CompareTag(tagToCompare)){
			gameManager.SendMessage("LevelFailed");
		}
	}

}
