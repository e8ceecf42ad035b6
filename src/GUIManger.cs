/*
 * Drives the main menu by swapping the home and map-selection panels, opening store links and
 * showing ads. Each map button shows the loading panel, sets the loading flag and starts
 * asynchronous loading of scene 1, 2 or 3. From then on, Update steps the loading animation once
 * per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;

public class GUIManger : MonoBehaviour 
{


	public string rate_URL ;

	public string more_URL ;

	public GameObject HomeScreen;

	public GameObject MapSelectionScreen;

	public GameObject mainloading;

	public Sprite[] LoadingSprites;
	public GameObject LoadingSAcreen;

	private bool loading;
	int i;
	int l;


	void Start () 
	{

		i = 0;
		l = 0;
	}


	void Update () 
	{

		// GetKey fires on every frame the key is held; the home check makes repeats harmless once
		// home is showing.
		if (Input.GetKey(KeyCode.Escape)) 
		{
			if (HomeScreen.activeSelf == false) 
			{
				On_back_Clicked();
				
			}
			
		}

		if (loading) 
		{
			LoadingInterval ();
		}
	}

	public void OnPlayClicked()
	{
		HomeScreen.SetActive (false);
		MapSelectionScreen.SetActive (true);
		AdsScript.AdsScriptIns._ADInterstitialShow ();


	}

	public void OnMoreClicked()
	{

		Application.OpenURL(more_URL);
			

	}
	public void OnRateClicked()
	{

		Application.OpenURL (rate_URL);

	}

	public void OnMap_1_Clicked()
	{
		loading = true;
		
		Loading (1);
		
		// Loading runs asynchronously, so Update keeps animating the loading image until the scene
		// switches.
		Application.LoadLevelAsync (1);
		
		AdsScript.AdsScriptIns._ADUnityShow();

	}

	public void OnMap_2_Clicked()
	{

		loading = true;
		
		Loading (2);

		Application.LoadLevelAsync (2);
		
	}

	public void OnMap_3_Clicked(){
		
		loading = true;
		
		Loading (3);

		Application.LoadLevelAsync (3);
		
	}

	public void On_back_Clicked()
	{

		HomeScreen.SetActive (true);
		MapSelectionScreen.SetActive (false);
		AdsScript.AdsScriptIns._ADInterstitialShow ();

	}

	void Loading(int level_load)
	{
		HomeScreen.SetActive (false);

		MapSelectionScreen.SetActive (false);
		
		LoadingSAcreen.SetActive (true);

		l = level_load;

	


	}

	void LoadingInterval()
	{

		// Index i runs through 0 to 12, setting sprites 0 to 12. On the next frame it resets to 0
		// without changing the image, so LoadingSprites needs at least 13 entries.
		if (i < 13) 
		{
			mainloading.GetComponent<Image> ().sprite = LoadingSprites [i];
			i++;
		} 
		else 
		{
			i = 0;
		}

	}
	
}
