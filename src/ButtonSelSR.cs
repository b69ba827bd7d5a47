using UnityEngine;
using UnityEngine.UI;

public class ButtonSelSR : MonoBehaviour {

	public Button buttonObj;
	public Sprite buttonSP;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Swaps the sprite of buttonObj to buttonSP; both must be assigned in the Inspector.
	/// </summary>
	public void setButtonSel()
	{
		buttonObj.image.sprite = buttonSP;
	}
}
