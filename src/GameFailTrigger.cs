using UnityEngine;

public class GameFailTrigger : MonoBehaviour {
    // Start is called before the first frame update
    void Start() {
        
    }

    private void OnTriggerEnter(Collider col) {
        Debug.Log("Vehicle Body Under Water 1" + col.gameObject.tag);

        // Only colliders tagged PlayerCollider end the level in failure; every other entry is only
        // logged.
        if (col.gameObject.CompareTag("PlayerCollider")) {
            Debug.Log("Vehicle Body Under Water 2");
            GameplayScreensHandler.LevelDidFailed();
        }    
    }

    // Update is called once per frame
    void Update() {
        
    }
}
