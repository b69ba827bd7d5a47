/*
 * Menu handler that stops the main camera's audio on wake if SoundManager.isGameSound is set.
 * LoadLev stores the chosen level in LevelManager and opens scene 1, and LevelBack opens scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarLoading : MonoBehaviour {
	public Sprite[] bikes;
	public Button carBlue,carYello;
	public GameObject loadingPage;

	void Awake(){

		if (SoundManager.isGameSound) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<AudioSource> ().Stop ();
		} 
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}
		
	public void LoadLev(int index)
	{
		Time.timeScale = 1; 

		if (loadingPage != null) {
			loadingPage.SetActive (true);
		}
		HomeButton.isGamePageBack = false;

		// Read later by FreeRideStars to pick its star layouts.
		LevelManager.CurrentLevCounter = index;
		Application.LoadLevel (1);

	}

	public void LevelBack()
	{
		Time.timeScale = 1; 
		HomeButton.isGamePageBack = true;
		Application.LoadLevel (0);
	}
}
