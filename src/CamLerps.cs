/*
 * Moves this camera each frame toward one of two target transforms and eases its rotation toward a
 * fixed angle. Which target it moves toward is decided by static flags that other scripts set and
 * clear. Reaching the selection target turns on the car object.
 */
using UnityEngine;

public class CamLerps : MonoBehaviour {

	/// <summary>
	/// Checked before isCamLerptoMain, so when both are true the selection target wins;
	/// HomeAnimation clears both when its Exit or Select step completes.
	/// </summary>
	public static bool isCamLerptoSel;
	public static bool isCamLerptoMain;
	public Transform targetSelCamPos;
	public Transform targetMainCamPos;
	public GameObject SelMenuObj;
	public GameObject MainMenuObj;
	public GameObject carObj;
    public static bool isAreaSelected;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		

		if(isCamLerptoSel)
		{
            // With t = 5 × deltaTime, about 0.083 at 60 fps, each frame covers only part of the
            // remaining way, so arrival is tested against a 0.02 threshold rather than equality.
            transform.position = Vector3.Slerp(transform.position, targetSelCamPos.position, 5f * Time.deltaTime);
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(15.5958f, 209.5614f, 0F),Time.deltaTime);
			if(Vector3.Distance(transform.position, targetSelCamPos.position )  <=  0.02f)
			{
                carObj.SetActive(true);
			}
		}
		else if(isCamLerptoMain)
		{
            transform.position = Vector3.Slerp(transform.position, targetMainCamPos.position, 5f * Time.deltaTime);
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(15.5958f, 209.5614f, 0F),Time.deltaTime);
			if(Vector3.Distance(transform.position, targetMainCamPos.position) <=  0.02f)
			{

			}
		}
        
	}
}
