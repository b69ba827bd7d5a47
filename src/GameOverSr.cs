/*
 * Both methods set Time.timeScale back to 1, resuming normal time.
 */
using UnityEngine;

public class GameOverSr : MonoBehaviour {

    public void onAnimationComp () {
        Time.timeScale = 1;
	}
	
    public void onPauseComp()
    {
        Time.timeScale = 1;

    }
}
