/*
 * Sets Animator bools for a chain of menu buttons, with both public methods branching on this
 * GameObject's name. onAnimComptBack sets the parameter on btn1 (and btn2 for SelBack) to true and
 * onAnimCompt sets it back to false, so one script serves every button. Exit, Select and AreaRight
 * instead clear CamLerps flags in onAnimCompt, which stops the camera move and the vehicle hiding
 * in OncomptSR. Exit and Select close a banner in onAnimComptBack.
 */
using UnityEngine;

public class HomeAnimation : MonoBehaviour {

	public Animator btn1;
	public GameObject carObj;
	public Animator btn2;
	public GameObject LevelObj;
	public Animator exitAnim;
	public Animator SelectAnim;
	public Animator rightAnim;
	public Animator bannerAnim;
	public Animator SelBanner;

    public Animator AreaBanner;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(CamLerps.isCamLerptoMain && !CamLerps.isCamLerptoSel)
		{

		}
		else if(!CamLerps.isCamLerptoMain && CamLerps.isCamLerptoSel)
		{

		}
	}

	/// <summary>
	/// Names not listed do nothing; e.g. on Banner, btn1's isPlayBack becomes false here and true
	/// in onAnimComptBack.
	/// </summary>
	public void onAnimCompt()
	{
		if(gameObject.name == "Banner")
		{
			btn1.SetBool("isPlayBack", false);
		}
		else if(gameObject.name == "Start")
		{
			btn1.SetBool("isOptionBack", false);
		}
		else if(gameObject.name == "Exit")
		{
			// Clearing both camera flags stops CamLerps moving the camera; OncomptSR keeps hiding
			// vehicles only while isAreaSelected is still set.
			CamLerps.isCamLerptoSel = false;
			CamLerps.isCamLerptoMain = false;
		}
		else if(gameObject.name == "More")
		{
			btn1.SetBool("isExitBack", false);
		}
		else if(gameObject.name == "Option")
		{
			btn1.SetBool("isMoreBack", false);
		}
		else if(gameObject.name == "SelBanner")
		{
			btn1.SetBool("isbackbtnback", false);
		}
		else if(gameObject.name == "Cutomize")
		{
			// Whether btn1's object is active decides which of the two Animators is reset.
			if(btn1.gameObject.activeSelf)
			{
				btn1.SetBool("isRightBack", false);
			}
			else
			{
				SelectAnim.SetBool("isSelectBack", false);
			}
		}
		else if(gameObject.name == "Select")
		{
			CamLerps.isCamLerptoMain = false;
			CamLerps.isCamLerptoSel = false;
			
		}
		else if(gameObject.name == "Right")
		{
			btn1.SetBool("isSelectBack", false);
		}
		else if(gameObject.name == "Back")
		{
			btn1.SetBool("isCustomise", false);
		}
        else if(gameObject.name == "SelAr")
        {
            btn1.SetBool("isAreaselBack", false);
        }
        else if(gameObject.name == "SelBack")
        {
            btn1.SetBool("isArealeftBack", false);
            // btn2 is optional; without it only btn1 changes.
            if(btn2 != null)
            {
                btn2.SetBool("isAreaRightBack", false);
            }
        }
        else if(gameObject.name == "AreaLeft")
        {
            btn1.SetBool("isAreaRightBack", false);
        }
        else if(gameObject.name == "AreaRight")
        {
            // Clearing isAreaSelected ends OncomptSR's vehicle hiding unless isCamLerptoMain is
            // set.
            CamLerps.isAreaSelected = false;
        }
	}
	public void onAnimComptBack()
	{
		if(gameObject.name == "Banner")
		{
			btn1.SetBool("isPlayBack", true);
		}
		else if(gameObject.name == "Start")
		{
			btn1.SetBool("isOptionBack", true);
		}
		else if(gameObject.name == "Exit")
		{
			// The selection banner closes only while the camera is heading to the selection view.
			if(CamLerps.isCamLerptoSel)
			{
				SelBanner.SetBool("isSelMessage", false);
			}
			Debug.Log("In Exit");
		}
		else if(gameObject.name == "More")
		{
			btn1.SetBool("isExitBack", true);
		}
		else if(gameObject.name == "Option")
		{
			btn1.SetBool("isMoreBack", true);
		}
		else if(gameObject.name == "SelBanner")
		{
			btn1.SetBool("isbackbtnback", true);
		}
		else if(gameObject.name == "Cutomize")
		{
			// Reads rightAnim, not btn1. While rightAnim's isRightBack is false, btn1's
			// isRightBack is set; once it is true, SelectAnim's isSelectBack is set instead.
			if(!rightAnim.GetBool("isRightBack"))
			{
				btn1.SetBool("isRightBack", true);
			}
			else
			{
				SelectAnim.SetBool("isSelectBack", true);
			}
		}
		else if(gameObject.name == "Select")
		{
			// Heading to main closes the main banner; otherwise an area selection closes the area
			// banner, and with neither nothing changes.
			if(CamLerps.isCamLerptoMain)
			{
				bannerAnim.SetBool("isbannerback", false);
			}
            else if(CamLerps.isAreaSelected)
            {
                AreaBanner.SetBool("isareamsgback", false); 
            }
		}
		else if(gameObject.name == "Right")
		{
			// For biketype 4, the highest index the car selection cycles to, Right sets nothing.
			if(PlayerPrefs.GetInt("biketype") != 4)
			{
				btn1.SetBool("isSelectBack", true);
			}
		}
		else if(gameObject.name == "Back")
		{
			btn1.SetBool("isCustomise", true);
		}
        else if(gameObject.name == "SelAr")
        {
            btn1.SetBool("isAreaselBack", true);
        }
        else if(gameObject.name == "SelBack")
        {
            btn1.SetBool("isArealeftBack", true);
            if(btn2 != null)
            {
            btn2.SetBool("isAreaRightBack", true);
            }
        }
        else if(gameObject.name == "AreaLeft")
        {
            btn1.SetBool("isAreaRightBack", true);
        }
        else if(gameObject.name == "AreaRight")
        {
        }
	}
}
