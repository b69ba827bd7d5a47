/*
 * Fills a power bar while showing the countdown object; once full, and only while yesObj is active
 * and levcompObj is not, it shows levcompObj, hides itself and stops the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class FillPower : MonoBehaviour {

    public Image power1Fill;
    public GameObject levcompObj;
    public GameObject countdownObj;
    public GameObject yesObj;
    public ScoreManager timerObj;


    // Use this for initialization
    void Start () {
        power1Fill.fillAmount = 0.0f;
    }
	
	// Update is called once per frame
	void Update () {
        if (power1Fill.fillAmount < 1)
        {
            // Dividing by 2 makes a fill from 0 to 1 take two seconds at normal time scale.
            power1Fill.fillAmount += Time.deltaTime / 2;
            countdownObj.SetActive(true);
        }
        else if (!levcompObj.activeSelf && yesObj.activeSelf)
        {
            levcompObj.SetActive(true);
            this.gameObject.SetActive(false);
            timerObj.timeIndicatorStop();

        }
    }
}
