using UnityEngine;

public class TargetSr : MonoBehaviour
{
    public GameObject FlameObj;
    // Use this for initialization
    void Awake()
    {
        // Clears the static flag each time a TargetSr wakes, such as on scene load.
        Destination.isLevelComplete = false;
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

    }
}
