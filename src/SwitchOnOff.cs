	using UnityEngine;
	
	public class SwitchOnOff : MonoBehaviour
	{
		public bool SwitchOn = false;
		public GameObject[] objects;

		// Use this for initialization
		void Awake () {
			// Sets every listed object to the same state in Awake, before any Start runs; null
			// entries would throw.
			foreach (GameObject go in objects) {
				if (SwitchOn) {
					go.SetActive (true);
				} 
				else {
					go.SetActive (false);
				}
			}
		}

		// Update is called once per frame
		void Update () {
			
		}
	}
