/*
 * Plays a blast when something enters this trigger, then fails the level once the blast burns out.
 * OnTriggerEnter disables the player's car controller and moves both blast objects to the
 * collider's grandparent before activating them. Update waits for the blast particles to die, then
 * enables the failure animator and pauses audio.
 */
using UnityEngine;

public class BlastSr : MonoBehaviour {

    public Transform blastObj, blastBurnObj;
    ParticleSystem blastParticle;
    public GameObject levFailedObj;
    public GameObject playerObj;

    void Awake() {
        
    }

	void Start () {
        blastParticle = blastObj.GetComponent<ParticleSystem>();
    }

    void Update() {
        if (blastObj.gameObject.activeSelf)
        {
            // IsAlive(true) also checks child particle systems, so the failure panel waits until
            // every particle in the blast hierarchy is gone.
            if (!blastParticle.IsAlive(true) && levFailedObj != null)
            {
                levFailedObj.GetComponent<Animator>().enabled = true;
                AudioListener.pause = true;
            }
        }
        else
        {
            if (!PauseMenu.isPauseMenu)
            {
                AudioListener.pause = false;
            }
        }
    }

    private void OnTriggerEnter(Collider other) {
        playerObj.GetComponent<RCCCarControllerV2>().enabled = false;
        blastObj.position = other.gameObject.transform.parent.parent.position;
        blastBurnObj.position = other.gameObject.transform.parent.parent.position;
        blastObj.gameObject.SetActive(true);
        blastBurnObj.gameObject.SetActive(true);
    }
}
