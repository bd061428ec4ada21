    /*
     * Logs a jump-tutorial design event tagged with the current level plus one, then loads the
     * jump tutorial menu when the player's root enters.
     */
    using UnityEngine;
    
    public class JumpTutorial : MonoBehaviour
    {

        void OnTriggerEnter(Collider collide)
        {
            if (collide.transform.root.CompareTag("Player"))
            {
                SingeltonBase<GAManager>.Instance.LogDesignEvent("Gameplay:Tutorial:Jump" + (UserPrefs.currentLevel + 1));
                // Turning off the box collider stops later entries from logging again and opening
                // more menus.
                GetComponent<BoxCollider>().enabled = false;
                GameObject.Instantiate(Resources.Load("uGUIMenus/JumpTutorial"));
            }
            
        }

        
    }
