/*
 * Sets a vehicle button's sprite from the SwipeLevels component on the VehiclePanel object,
 * choosing by this object's name and gating on the saved LevNo value. Start finds that component
 * and runs LoadScene2 once, so the sprite reflects progress as it stood when the button started.
 * LoadScene2 is public and can be called again after LevNo changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextShowSR : MonoBehaviour {

	/// <summary>
	/// Any value set in the Inspector is replaced in Start by the component found on VehiclePanel.
	/// </summary>
	public SwipeLevels AllLevels;
	
	// Use this for initialization
	void Start () {
		// GameObject.Find only returns active objects, so if VehiclePanel is missing or inactive,
		// the GetComponent call here fails.
		AllLevels = GameObject.Find ("VehiclePanel").GetComponent<SwipeLevels>();
		// Makes the sprite choice once at start-up.
		LoadScene2 ();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	/// <summary>
	/// CAR1 always gets buttonImg[0]. CARn, for n from 2 to 30, gets buttonImg[n-1] only when LevNo
	/// is greater than n. PlayerPrefs.GetInt returns 0 for a missing key, so with no saved progress
	/// only CAR1 changes. Any other name, and any locked button, keeps its current sprite.
	/// </summary>
	public void LoadScene2()
	{

		if (gameObject.name == "CAR1") {
			// The first vehicle needs no saved progress.
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[0];
		}

		else if (gameObject.name == "CAR2" && PlayerPrefs.GetInt ("LevNo") > 2) {
			// Worked example: with LevNo 5, CAR2, CAR3 and CAR4 take buttonImg[1] to buttonImg[3],
			// while CAR5 fails the test 5 > 5 and keeps its sprite.
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[1];
		} else if (gameObject.name == "CAR3" && PlayerPrefs.GetInt ("LevNo") > 3) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[2];
		} else if (gameObject.name == "CAR4" && PlayerPrefs.GetInt ("LevNo") > 4) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[3];
		} else if (gameObject.name == "CAR5" && PlayerPrefs.GetInt ("LevNo") > 5) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[4];
		} else if (gameObject.name == "CAR6" && PlayerPrefs.GetInt ("LevNo") > 6) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[5];
		} else if (gameObject.name == "CAR7" && PlayerPrefs.GetInt ("LevNo") > 7) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[6];
		} else if (gameObject.name == "CAR8" && PlayerPrefs.GetInt ("LevNo") > 8) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[7];
		} else if (gameObject.name == "CAR9" && PlayerPrefs.GetInt ("LevNo") > 9) {
			// Names are compared whole, so CAR10 through CAR30 never match the CAR1 branch.
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[8];
		} else if (gameObject.name == "CAR10" && PlayerPrefs.GetInt ("LevNo") > 10) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[9];
		} else if (gameObject.name == "CAR11" && PlayerPrefs.GetInt ("LevNo") > 11) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[10];
		} else if (gameObject.name == "CAR12" && PlayerPrefs.GetInt ("LevNo") > 12) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[11];
		} else if (gameObject.name == "CAR13" && PlayerPrefs.GetInt ("LevNo") > 13) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[12];
		} else if (gameObject.name == "CAR14" && PlayerPrefs.GetInt ("LevNo") > 14) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[13];
		} else if (gameObject.name == "CAR15" && PlayerPrefs.GetInt ("LevNo") > 15) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[14];
		} else if (gameObject.name == "CAR16" && PlayerPrefs.GetInt ("LevNo") > 16) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[15];
		} else if (gameObject.name == "CAR17" && PlayerPrefs.GetInt ("LevNo") > 17) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[16];
		} else if (gameObject.name == "CAR18" && PlayerPrefs.GetInt ("LevNo") > 18) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[17];
		} else if (gameObject.name == "CAR19" && PlayerPrefs.GetInt ("LevNo") > 19) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[18];
		} else if (gameObject.name == "CAR20" && PlayerPrefs.GetInt ("LevNo") > 20) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[19];
		} else if (gameObject.name == "CAR21" && PlayerPrefs.GetInt ("LevNo") > 21) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[20];
		} else if (gameObject.name == "CAR22" && PlayerPrefs.GetInt ("LevNo") > 22) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[21];
		} else if (gameObject.name == "CAR23" && PlayerPrefs.GetInt ("LevNo") > 23) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[22];
		} else if (gameObject.name == "CAR24" && PlayerPrefs.GetInt ("LevNo") > 24) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[23];
		} else if (gameObject.name == "CAR25" && PlayerPrefs.GetInt ("LevNo") > 25) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[24];
		} else if (gameObject.name == "CAR26" && PlayerPrefs.GetInt ("LevNo") > 26) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[25];
		} else if (gameObject.name == "CAR27" && PlayerPrefs.GetInt ("LevNo") > 27) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[26];
		} else if (gameObject.name == "CAR28" && PlayerPrefs.GetInt ("LevNo") > 28) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[27];
		} else if (gameObject.name == "CAR29" && PlayerPrefs.GetInt ("LevNo") > 29) {
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[28];
		} else if (gameObject.name == "CAR30" && PlayerPrefs.GetInt ("LevNo") > 30) {
			// This last branch reads buttonImg[29], so buttonImg needs at least 30 entries once
			// LevNo exceeds 30.
			gameObject.GetComponent<Button> ().image.sprite = AllLevels.buttonImg[29];
		} 
	}
}
