using UnityEngine;

/// <summary>
/// The level panel, named "VehiclePanel": its level buttons and their sprites, which ChangeLeveCars
/// and TextShowSR find through it.
/// </summary>
public class SwipeLevels : MonoBehaviour {

	public GameObject[] allLevObjs;
	public Sprite[] buttonImg;
}
