	using UnityEngine;
	
	public class StealthModeHurdleController : MonoBehaviour
	{

		private void OnTriggerStay(Collider obj)
		{
			// Runs every frame while touching; the parent check makes the reparent happen once,
			// only while the player root is still unparented.
			if(obj.tag.Equals("ShiftHurdle") && (Variables.canPlayerBecomeChild && !transform.root.transform.parent))
			{
				// If colliding with a hurdle for player shift, shift player inside of hurdle
				transform.root.transform.parent = obj.transform;
			}
		}
	}
