/*
 * A popup that shows a message, enables its Animator on start, and hides itself two seconds after
 * OnAnimationComplete is called.
 */
using UnityEngine;
using UnityEngine.UI;
public class CoinsEarnedScreen : MonoBehaviour
{
    public Text Message;

    void Start()
    {
        
        gameObject.GetComponent<Animator>().enabled = true;
    }

    public void SetMessage(string m)
    {
        Message.text = m;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnAnimationComplete()
    {
        // Invoke finds DisableTheScreen by name, so renaming that method stops the hide.
        Invoke("DisableTheScreen", 2);
    }
    public void DisableTheScreen()
    {
        gameObject.SetActive(false);
    }
}
