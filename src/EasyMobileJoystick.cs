using UnityEngine;

public class EasyMobileJoystick : MonoBehaviour
{
}
