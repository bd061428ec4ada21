/*
 * Holds a renderer and transform reference, both hidden from the Unity inspector.
 */
using UnityEngine;
public class T4MBillBObjSC : MonoBehaviour {
  [HideInInspector]
  public Renderer Render;
  [HideInInspector]
  public Transform Transf;
}
