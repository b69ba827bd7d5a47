/*
 * Toggles a static reverse-gear flag from a UI button and shows gearSP[1] for reverse and
 * gearSP[0] otherwise. Both public methods apply the same gate and toggle. Start looks up the
 * player's Rigidbody as the AllCars child at the biketype index.
 */
using UnityEngine;
using UnityEngine.UI;
public class ReverseGearSR : MonoBehaviour {

	/// <summary>
	/// Static, so every instance reads the same value, and nothing in this class resets it when a
	/// scene loads.
	/// </summary>
	public static bool isReverseGear;
	public Sprite[] gearSP;
	public GameObject playerObj;
	Rigidbody rigid;
  public GameObject AllCarObj;
	// Use this for initialization
	void Start () {
    AllCarObj = GameObject.Find("AllCars");
		playerObj = AllCarObj.transform.GetChild (PlayerPrefs.GetInt ("biketype")).gameObject;
		rigid = playerObj.GetComponent<Rigidbody>();
	}

	public void showReverse()
	{
		// Switching needs a speed below 1 unit/s and a finished CameraLerpSR lerp. It also needs
		// no pause or option menu open and the level neither completed nor failed; otherwise the
		// call changes nothing.
		if(rigid.velocity.magnitude < 1f && CameraLerpSR.islerpCompleted && !PauseMenu.isPauseMenu && !PauseMenu.isOptionMenu && !Destination.isLevelComplete && !Destination.isLevelFailed)
		{
					if(!isReverseGear)
					{
							gameObject.GetComponent<Button>().image.sprite = gearSP[1];
							isReverseGear = true;
					}
					else
					{
							gameObject.GetComponent<Button>().image.sprite = gearSP[0];
							isReverseGear = false;
					}
		}
	}
	public void showReverseButton()
	{
	  if(rigid.velocity.magnitude < 1f && CameraLerpSR.islerpCompleted && !PauseMenu.isPauseMenu && !PauseMenu.isOptionMenu && !Destination.isLevelComplete && !Destination.isLevelFailed)
		{
					if(!isReverseGear)
					{
							gameObject.GetComponent<Button>().image.sprite = gearSP[1];
							isReverseGear = true;
					}
					else
					{
							gameObject.GetComponent<Button>().image.sprite = gearSP[0];
							isReverseGear = false;
					}
		}
	}
}
