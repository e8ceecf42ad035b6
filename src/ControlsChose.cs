using UnityEngine;

/// <summary>
/// Empty component: both Unity callbacks have no body, so attaching it changes nothing.
/// </summary>
public class ControlsChose : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
