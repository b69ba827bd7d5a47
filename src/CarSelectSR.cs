/*
 * Cycles the shown car through indices 0 to 4, using a static counter that every instance shares.
 * The direction comes from the name of the button object calling changeCar. While
 * isreadytoSelectCar is false, only the car at counter stays active and the others are hidden.
 */
using UnityEngine;

public class CarSelectSR : MonoBehaviour {

	public static int counter;
	public GameObject[] AllCarObj;
	public static bool isreadytoSelectCar;
    public Animator SelRight;
	// Use this for initialization
	void Start () {
		isreadytoSelectCar = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void changeCar()
	{
			if(gameObject.name == "Next" &&  !isreadytoSelectCar)
			{
			
					// Next wraps past the end and Prev wraps past the start, e.g. counter 4 → 5 →
					// 0 and 0 → -1 → 4.
					counter++;
					if (counter > 4) {
					
							counter = 0;
					}
			}
			else if(gameObject.name == "Prev"  && !isreadytoSelectCar)
			{
					counter--;
					if (counter < 0) {
					
							counter = 4;
					}
			}
			else if (gameObject.name == "Start") {
				// Start resets to 0 even when isreadytoSelectCar is true, but the display loop
				// below is then skipped.
				counter = 0;
			}

			if(!isreadytoSelectCar)
			{
					for (int i = 0; i < AllCarObj.Length; i++) {
							if (i == counter) {

									AllCarObj [counter].SetActive (true);
							} else {

									AllCarObj [i].SetActive (false);
									// Hidden cars are set to height 32, keeping their x and z.
									AllCarObj [i].transform.position = new Vector3 (AllCarObj [i].transform.position.x, 32f, AllCarObj [i].transform.position.z);

							}
					}
			}
		
	}
}
