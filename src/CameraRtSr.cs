using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// pressing stays true from pointer down to pointer up on this element, for others to poll.
/// </summary>
public class CameraRtSr : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public bool pressing;



    // Use this for initialization
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;

    }
}
