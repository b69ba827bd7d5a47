// Stand-in for the loading-screen package (outside code that can't be had here): show() shows the
// scene's loading screen, the object set in screen.
using UnityEngine;

public class LoadingScreen46 : MonoBehaviour
{
    static LoadingScreen46 instance;
    public GameObject screen;

    void Awake()
    {
        instance = this;
    }

    public static void show()
    {
        if (instance != null)
            instance.screen.SetActive(true);
    }
}
