/*
 * Keeps the game and vehicle sound settings in static flags and shows the matching on/off button
 * pair. Start restores the buttons from the flags, which outlive the scene. Each toggle flips its
 * flag, swaps the pair and reports the change to PauseMenu.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class SoundManager : MonoBehaviour {

	public static bool isVehicleSound, isGameSound;

	public GameObject  gameON, gameOFF, vehicleON, vehicleOFF;

	void Awake()
	{

	}
	// Use this for initialization
	void Start () {
		if(isGameSound==false)
		{
			gameON.SetActive (true);
			gameOFF.SetActive (false);
		}
		else
		{
			gameON.SetActive (false);
			gameOFF.SetActive (true);
		}
		if(isVehicleSound==false)
		{
			vehicleON.SetActive (true);
			vehicleOFF.SetActive (false);
		}
		else
		{
			vehicleON.SetActive (false);
			vehicleOFF.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void gameSoundON()
	{
		isGameSound = true;
		gameON.SetActive (false);
		gameOFF.SetActive (true);
		// gameIndex1 records every press, 1 for on and 2 for off. soundIndex changes only while
		// the options menu is open, and PauseMenu.Awake resets both to 0.
		PauseMenu.gameIndex1 = 1;
	}
	public void gameSoundOFF()
	{
		isGameSound = false;
		gameON.SetActive (true);
		gameOFF.SetActive (false);
		PauseMenu.gameIndex1 = 2;
	}
	public void vehicleSoundON()
	{
		isVehicleSound = true;
		vehicleON.SetActive (false);
		vehicleOFF.SetActive (true);
		if(PauseMenu.isOptionMenu)
		{
			PauseMenu.soundIndex = 1;
		}
	}
	public void vehicleSoundOFF()
	{
		isVehicleSound = false;
		vehicleON.SetActive (true);
		vehicleOFF.SetActive (false);
		if(PauseMenu.isOptionMenu)
		{
			PauseMenu.soundIndex = 2;
		}
	}
}
