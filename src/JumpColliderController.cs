/*
 * A trigger on a child object tells the parent's PlayerController to fall when it touches the base
 * or one of three hurdle tags.
 */
using UnityEngine;

public class JumpColliderController : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Base") || other.CompareTag("ShiftHurdle") || other.CompareTag("BalancingHurdle") || other.CompareTag("RotatingBaseHurdle"))
        {
            transform.parent.GetComponent<PlayerController>().OnFall();
        }
    }
}
