using UnityEngine;

public class SCREEN_SHOT : MonoBehaviour
{
    public string name;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.P))
        {
            // Saves name.png at six times the screen resolution.
            Application.CaptureScreenshot(name+".png", 6);
        }
    } 
}
