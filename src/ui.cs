using UnityEngine;

public class ui : MonoBehaviour
{
    public string text;
    bool display = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
        // Matches the exact object name; a renamed bike won't show the box.
        if (other.transform.name=="Motorbike"){
            display = true;
        }
       
    }
    void OnTriggerExit(Collider other)
    {
        if (other.transform.name == "Motorbike")
        {
            display = false;
        }

    }
    void OnGUI()
    {
        if (display)
        {
            // The box fills the screen below a 50-pixel top strip.
            GUI.Box(new Rect(0, 50, Screen.width, Screen.height - 50), text);
        }
    }
}
