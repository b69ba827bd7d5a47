/*
 * Marks the checkpoint as passed on any trigger contact and turns its material from cyan to red.
 */
using UnityEngine;

public class CheckPoints : MonoBehaviour {

    public Material CheckPointMatetial;
    [HideInInspector]
    public bool ischecked;

	void Start () {
        CheckPointMatetial.color = Color.cyan;
	}

	void Update () {
        
	}

    private void OnTriggerEnter(Collider other)
    {
        CheckPointMatetial.color = Color.red;
        ischecked = true;
    }
}
