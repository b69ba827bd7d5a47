/*
 * Manages five menu vehicles: onAnimCompt shows the one at the stored biketype index and hides the
 * other four. Update hides all five whenever the camera is heading to the main view or an area is
 * selected. Each hidden vehicle has its height reset to carht, keeping x and z. Vehicles is
 * indexed 0 to 4 directly, so it needs at least five entries.
 */
using UnityEngine;

public class OncomptSR : MonoBehaviour {

	public GameObject[] Vehicles;
	/// <summary>
	/// Height applied to every vehicle when it is hidden.
	/// </summary>
	private float carht = 30.08f;

	// Use this for initialization
	void Start () {
	
	}	
	// Update is called once per frame
	void Update () {
		// HomeAnimation clears these flags when its Exit, Select or AreaRight step completes,
		// which ends the hiding.
		if(CamLerps.isCamLerptoMain || CamLerps.isAreaSelected)
		{
				// Acts only when some vehicle is active, so positions are not rewritten every
				// frame once all are hidden. Any vehicle shown while a flag stays set is hidden on
				// the next frame.
				if(Vehicles[0].activeSelf || Vehicles[1].activeSelf || Vehicles[2].activeSelf || Vehicles[3].activeSelf || Vehicles[4].activeSelf)
				{
						Vehicles [0].SetActive (false);
						Vehicles [1].SetActive (false);
						Vehicles [2].SetActive (false);
						Vehicles [3].SetActive (false);
						Vehicles [4].SetActive (false);
						Vehicles [0].transform.position = new Vector3 (Vehicles [0].transform.position.x, carht, Vehicles [0].transform.position.z);
						Vehicles [1].transform.position = new Vector3 (Vehicles [1].transform.position.x, carht, Vehicles [1].transform.position.z);
						Vehicles [2].transform.position = new Vector3 (Vehicles [2].transform.position.x, carht, Vehicles [2].transform.position.z);
						Vehicles [3].transform.position = new Vector3 (Vehicles [3].transform.position.x, carht, Vehicles [3].transform.position.z);
						Vehicles [4].transform.position = new Vector3 (Vehicles [4].transform.position.x, carht, Vehicles [4].transform.position.z);

				}

		}
	}


	/// <summary>
	/// An unset biketype reads as 0 (the PlayerPrefs.GetInt default), showing the first vehicle;
	/// values outside 0 to 4 change nothing.
	/// </summary>
	public void onAnimCompt()
	{
		if(PlayerPrefs.GetInt("biketype") == 0)
		{
			// The shown vehicle keeps its position; only the four hidden ones are reset to carht.
			Vehicles[0].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[4].SetActive(false);
			Vehicles[1].transform.position = new Vector3(Vehicles[1].transform.position.x,carht,Vehicles[1].transform.position.z);
			Vehicles[2].transform.position = new Vector3(Vehicles[2].transform.position.x,carht,Vehicles[2].transform.position.z);
			Vehicles[3].transform.position = new Vector3(Vehicles[3].transform.position.x,carht,Vehicles[3].transform.position.z);
			Vehicles[4].transform.position = new Vector3(Vehicles[4].transform.position.x,carht,Vehicles[4].transform.position.z);
		}
		else if(PlayerPrefs.GetInt("biketype") == 1)
		{
			// Same pattern per index, e.g. biketype 1 shows Vehicles[1] and resets 0, 2, 3 and 4.
			Vehicles[1].SetActive(true);
			Vehicles[0].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[4].SetActive(false);
			Vehicles[0].transform.position = new Vector3(Vehicles[0].transform.position.x,carht,Vehicles[0].transform.position.z);
			Vehicles[2].transform.position = new Vector3(Vehicles[2].transform.position.x,carht,Vehicles[2].transform.position.z);
			Vehicles[3].transform.position = new Vector3(Vehicles[3].transform.position.x,carht,Vehicles[3].transform.position.z);
			Vehicles[4].transform.position = new Vector3(Vehicles[4].transform.position.x,carht,Vehicles[4].transform.position.z);
		}
		else if(PlayerPrefs.GetInt("biketype") == 2)
		{
			// biketype 2 shows Vehicles[2] and resets 0, 1, 3 and 4.
			Vehicles[2].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[0].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[4].SetActive(false);
			Vehicles[0].transform.position = new Vector3(Vehicles[0].transform.position.x,carht,Vehicles[0].transform.position.z);
			Vehicles[1].transform.position = new Vector3(Vehicles[1].transform.position.x,carht,Vehicles[1].transform.position.z);
			Vehicles[3].transform.position = new Vector3(Vehicles[3].transform.position.x,carht,Vehicles[3].transform.position.z);
			Vehicles[4].transform.position = new Vector3(Vehicles[4].transform.position.x,carht,Vehicles[4].transform.position.z);
		}
		else if(PlayerPrefs.GetInt("biketype") == 3)
		{
			// biketype 3 shows Vehicles[3] and resets 0, 1, 2 and 4.
			Vehicles[3].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[0].SetActive(false);
			Vehicles[4].SetActive(false);
			Vehicles[0].transform.position = new Vector3(Vehicles[0].transform.position.x,carht,Vehicles[0].transform.position.z);
			Vehicles[2].transform.position = new Vector3(Vehicles[2].transform.position.x,carht,Vehicles[2].transform.position.z);
			Vehicles[1].transform.position = new Vector3(Vehicles[1].transform.position.x,carht,Vehicles[1].transform.position.z);
			Vehicles[4].transform.position = new Vector3(Vehicles[4].transform.position.x,carht,Vehicles[4].transform.position.z);
		}
		else if(PlayerPrefs.GetInt("biketype") == 4)
		{
			// biketype 4 is the last index handled; any higher value falls through with nothing
			// changed.
			Vehicles[4].SetActive(true);
			Vehicles[1].SetActive(false);
			Vehicles[2].SetActive(false);
			Vehicles[3].SetActive(false);
			Vehicles[0].SetActive(false);
			Vehicles[0].transform.position = new Vector3(Vehicles[0].transform.position.x,carht,Vehicles[0].transform.position.z);
			Vehicles[2].transform.position = new Vector3(Vehicles[2].transform.position.x,carht,Vehicles[2].transform.position.z);
			Vehicles[3].transform.position = new Vector3(Vehicles[3].transform.position.x,carht,Vehicles[3].transform.position.z);
			Vehicles[1].transform.position = new Vector3(Vehicles[1].transform.position.x,carht,Vehicles[1].transform.position.z);
		}
	}
}
