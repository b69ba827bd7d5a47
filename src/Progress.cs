using UnityEngine;

/// <summary>
/// Draws a two-layer bar with immediate-mode GUI on every OnGUI call.
/// </summary>
public class Progress : MonoBehaviour {

	public float barDisplay; //current progress
	public Vector2 pos = new Vector2(100,40);			   //position of health bar
	public Vector2 size = new Vector2(200,100);			    //size of health bar
	public Texture2D emptyTex;						       //empty Health Bar
	public Texture2D fullTex;								//Full Health bar
	public RCCCarControllerV2 bikecontrolObj;

	void OnGUI()
	{
        //health bar
        GUI.skin.label.normal.textColor = Color.white;
        GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y)); //initializing the group
		GUI.Box(new Rect(0,0, size.x, size.y), emptyTex); //draw empty bar


		// The inner group clips the full texture to barDisplay of the width; barDisplay 0.5 at
		// width 200 shows 100 pixels.
		GUI.BeginGroup(new Rect(0,0,size.x*barDisplay, size.y));  //sub bracket to resize fill health bar
		GUI.Box(new Rect(0,0, size.x, size.y), fullTex); //draw full bar

		GUI.EndGroup();
		GUI.EndGroup();
		 bikecontrolObj = FindObjectOfType<RCCCarControllerV2>();
	}

	
	// Update is called once per frame
	void Update () {




	}


}
