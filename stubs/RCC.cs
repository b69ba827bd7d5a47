// Stand-ins for the car physics package's behaviours (outside code that can't be had here): the
// scripts only find, enable and place them, so they hold no driving or camera logic.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
}

public class RCCCarCamera : MonoBehaviour
{
}

public class RCCCameraOrbit : MonoBehaviour
{
}
