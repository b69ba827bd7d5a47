using UnityEngine;
using UnityEngine.SceneManagement;

public class RingCompt : MonoBehaviour {
    public GameObject levelcomptObj;
    private float counter;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        counter += Time.deltaTime * 3;
        // counter grows three per second, so the panel opens after about 1.73 s unless the level
        // failed.
        if (counter > 5.20f && levelcomptObj != null && !Destination.isLevelFailed)
        {
            levelcomptObj.SetActive(true);
            Destination.isLevelComplete=true;
        }
	}
}
