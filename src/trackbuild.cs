/*
 * Leapfrogs two track pieces as the player drives. Entering a track1 trigger puts trackObj2 at
 * 1610 less on z than trackObj1 and activates it. Entering track2 moves trackObj1 to 1610 less
 * than trackObj2; x and y are reset to 0 both times.
 */
using UnityEngine;

public class trackbuild : MonoBehaviour {

    public Transform trackObj1;
    public Transform trackObj2;

	void Start () {
		
	}
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "MainPlayer")
        {
            if (gameObject.tag == "track1")
            {
                trackObj2.position = new Vector3(0, 0, trackObj1.position.z - 1610);
                trackObj2.gameObject.SetActive(true);
            }
            else if (gameObject.tag == "track2")
            {
                trackObj1.position = new Vector3(0, 0, trackObj2.position.z - 1610);
            }
        }
    }
}
