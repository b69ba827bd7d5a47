using UnityEngine;
using UnityEngine.UI;

public class SwipeControl : MonoBehaviour
{
	private Vector3 fp;   //First touch position
	private Vector3 lp;   //Last touch position
	public float dragDistance;  //minimum distance for a swipe to be registered
	void Update() {
		foreach (Touch touch in Input.touches)
		{	
			if (touch.phase == TouchPhase.Began)
			{
				// Setting both points here makes a touch that ends without moving count as a tap.
				fp = touch.position;
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Moved)
			{
				lp = touch.position;
			}
			if (touch.phase == TouchPhase.Ended)
			{
				// Each axis is tested alone; with dragDistance 50, moving 40 right and 40 up is
				// still a tap.
				if (Mathf.Abs(lp.x - fp.x) > dragDistance || Mathf.Abs(lp.y - fp.y) > dragDistance)
				{//It's a drag, check if is it a right swipe or a left swipe or Up Swipe or Down Swipe
					// Equal horizontal and vertical movement falls to the vertical branch.
					if (Mathf.Abs(lp.x - fp.x) > Mathf.Abs(lp.y - fp.y))
					{   //If the horizontal movement is greater than the vertical movement...
						if ((lp.x > fp.x))  //If the movement was to the right)
						{   //Right swipe
						}else
						{   //Left swipe
						}
					}
					else
					{   //the vertical movement is greater than the horizontal movement
						if (lp.y > fp.y)  //If the movement was up
						{   //Up swipe
						}
						else
						{   //Down swipe
						}
					}
				}
				else
				{   //It's a tap as the drag distance is not exceeded
					//Do Nothing
				}
			}
		}
	}
}
