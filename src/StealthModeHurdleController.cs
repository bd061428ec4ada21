	using UnityEngine;
	
	public class StealthModeHurdleController : MonoBehaviour
	{

		private void OnTriggerStay(Collider obj)
		{
			// Runs every frame while touching; the root check makes the reparent happen once,
			// only while the player's root is still the root.
			if(obj.tag.Equals("ShiftHurdle") && (Variables.canPlayerBecomeChild && transform.root.CompareTag("Player")))
			{
				// If colliding with a hurdle for player shift, shift player inside of hurdle
				transform.root.parent = obj.transform;
			}
		}
	}
