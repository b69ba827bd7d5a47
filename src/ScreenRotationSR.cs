/*
 * Keeps its object alive across scene loads and limits automatic screen rotation to the two
 * landscape orientations.
 */
using UnityEngine;

public class ScreenRotationSR : MonoBehaviour
{

    // Use this for initialization

    void Awake() {
        DontDestroyOnLoad(gameObject.transform);
    }

    void Start()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Screen.autorotateToLandscapeLeft = true;
        Screen.autorotateToLandscapeRight = true;
        Screen.autorotateToPortrait = false;
        Screen.autorotateToPortraitUpsideDown = false;
        // AutoRotation is set last, so the landscape-only flags above govern rotation from here
        // on.
        Screen.orientation = ScreenOrientation.AutoRotation;
    }

    void Update()
    {

    }
}
