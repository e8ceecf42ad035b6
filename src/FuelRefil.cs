/*
 * Reacts to the player entering this trigger by muting the player's audio. It then reads the fuel
 * slider from the main camera's bike UI. It either pauses the game and shows the refuel window, or
 * resumes time and shows the already-full notice.
 */
using UnityEngine;
using System.Collections;

public class FuelRefil : MonoBehaviour {

	public GameObject bikeCam;
	public GameObject showFulWindow;
	public GameObject showFullAlready;
	private BikeControl bikeScript;
    void Start()
    {
        bikeScript = GameObject.Find("Motorbike").GetComponent<BikeControl>();
    }

    void Update()
	{
        // Looked up every frame, so OnTriggerEnter uses whichever object carries the MainCamera
        // tag at that moment.
        bikeCam = GameObject.FindGameObjectWithTag("MainCamera");
      
    }
        
	void OnTriggerEnter(Collider other) 
	{
		if(other.transform.root.tag =="Player") {other.transform.root.GetComponent<AudioSource>().enabled = false;}
		if(other.transform.root.tag =="Player") {
			// Fuel counts as full only at 100 or more; for example, 99.5 still opens the refuel
			// window.
			if (bikeCam.GetComponent<BikeCamera>().BikeUI.fuel.value < 100)
			{
				StartCoroutine (show ());
			}
			else {
				StartCoroutine (hide ());
			}
		}
	}
	IEnumerator show(){
		Time.timeScale = 0;
		showFulWindow.SetActive (true);
		showFullAlready.SetActive (false);
		yield return new WaitForSeconds (3);
	}
	IEnumerator hide(){
		Time.timeScale = 1;
		showFulWindow.SetActive (false);
		showFullAlready.SetActive (true);
		yield return new WaitForSeconds (3);
	}
}
