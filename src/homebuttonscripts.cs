/*
 * Handles the home screen's exit prompt, quitting, and loading scenes by name. The escape key and
 * BackButton toggle exitAlert, and the static isHomepage tracks whether it is shown, so every
 * instance shares that flag.
 */
using UnityEngine;
using UnityEngine.UI;


public class homebuttonscripts : MonoBehaviour {

	public GameObject exitAlert;
	public static bool isHomepage;
	public string levName;
	// Use this for initialization
	void Awake()
	{
	}
	void Start () {
		

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp("escape"))
		{
			// Each press flips the alert: a hidden alert is shown and a shown alert is hidden.
			if (exitAlert!=null && isHomepage==false) {
				exitAlert.SetActive (true);
				isHomepage=true;
			} 
		    else if (exitAlert!=null && isHomepage==true) {
				exitAlert.SetActive (false);
				isHomepage=false;
			} 
			else if (exitAlert!=null && levName == "Vehicle") 
			{
			Application.LoadLevel (levName);
		} 

			else if (exitAlert!=null && levName == "Track") 
			{
				Application.LoadLevel (levName);
			} 

		}
	
	}
	public  void ExitMenuLoad()
	{
		Application.Quit ();
	}

	public  void CancelMenu()
	{
		if (exitAlert != null) {
			exitAlert.SetActive (false);
			isHomepage = false;
		}
	}

	public void LoadLevel(string index)
	{
		// Undoes any pause before the named scene loads.
		Time.timeScale = 1;
		Application.LoadLevel(index);
	}

	public void BackButton()
	{
		if (exitAlert!=null && isHomepage==false) {
			exitAlert.SetActive (true);
			isHomepage=true;
		} else if (exitAlert!=null && isHomepage==true) {
			exitAlert.SetActive (false);
			isHomepage=false;
		} 
	}

}
