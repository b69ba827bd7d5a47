using UnityEngine;
using UnityEngine.UI;

public class ChangeColorSR : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void onDwonButton()
	{
		// Tints the button red while pressed; onUPButton sets it back to white.
		gameObject.GetComponent<Button> ().image.color = Color.red;
	}

	public void onUPButton()
	{
		gameObject.GetComponent<Button> ().image.color = Color.white;
	}
}
