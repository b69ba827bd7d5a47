/*
 * Awake resets the static score and speed and finds the RCCCarControllerV2; Start then reads the
 * saved best score and records the vehicle's starting position, so Start depends on Awake having
 * found a controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class Dashboad : MonoBehaviour {
	
	public Text Score;
    public Text speedtext,Distance;
    private float dist;
    public static float Scoreval;
    public static float speed;
    public Text MenuScore,MenuBestScore;
    private float bestScore;
    public Text speedname, scorename, distname, scoremenuname;

    public RCCCarControllerV2 bikecontrol;
    private Vector3 lastPosition;

    void Awake ()
	{
		Scoreval = 0;
		speed = 0;
	
		bikecontrol = FindObjectOfType<RCCCarControllerV2>();
	}
	
	// Use this for initialization
	void Start () {
        bestScore =PlayerPrefs.GetFloat("BScore");
        lastPosition = bikecontrol.transform.position;
    }

    void Update () {
    }
	
}
