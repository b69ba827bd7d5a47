/*
 * Keeps its object alive across scene loads and does nothing else.
 */
using UnityEngine;

public class TerrrainSR : MonoBehaviour {

    private void Awake() {
        DontDestroyOnLoad(this);
    }

    void Start() {
        
    }

    void Update() {
        
    }
}
