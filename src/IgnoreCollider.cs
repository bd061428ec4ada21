/*
 * At start-up, makes each enabled collider on this object and its children ignore collisions with
 * every other one.
 */
using UnityEngine;

public class IgnoreCollider : MonoBehaviour
{
    void Start()
    {
        Collider[] ColliderArray = GetComponentsInChildren<Collider>();

        for (int i = 0; i < ColliderArray.Length; i++)
        {
            for (int j = 0; j < ColliderArray.Length; j++)
            {
                // Every ordered pair is visited, including a collider with itself; colliders
                // disabled at Start are left out.
                if (ColliderArray[j].enabled && ColliderArray[i].enabled)
                {
                    Physics.IgnoreCollision(ColliderArray[i], ColliderArray[j]);
                }
            }
        }
    }
}
