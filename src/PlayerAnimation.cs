using UnityEngine;

public class PlayerAnimation : MonoBehaviour
{
}
