/*
 * Spawns one player prefab at the world origin on Awake, chosen by UserPrefs.playerID, and offers
 * a helper that sets a renderer's shared material by index.
 */
using UnityEngine;

public class PlayerSpawnManager : MonoBehaviour {
    public GameObject[] player;
    public Material[] allPlayerMaterials;
    public Material[] allPlayerNumbers;

    SkinnedMeshRenderer playerRenderer;
    Material[] tempMaterials;
    bool callOnce = true;

    void Awake()
    {
        SpawnPlayer();
    }

    public void SpawnPlayer()
    {
        // IDs 0, 1 and 2 pick the matching index, while any other value, such as 5 or -1, falls
        // through to player[3], so the array needs at least four entries.
        if (UserPrefs.playerID == 0)
        {
            Instantiate(player[0], Vector3.zero, Quaternion.identity);
        }
        else if (UserPrefs.playerID==1)
        {
            Instantiate(player[1], Vector3.zero, Quaternion.identity);
        }
        else if (UserPrefs.playerID==2)
        {
            Instantiate(player[2], Vector3.zero, Quaternion.identity);
        }
        else
        {
            Instantiate(player[3], Vector3.zero, Quaternion.identity);
        }
    }


    void AttributeSelection(int number, Renderer renderer, Material[] materials)
    {
        // The loop only matches when number lies within 0..Length-1, so an out-of-range number
        // leaves the renderer's material unchanged.
        for(int i = 0; i < materials.Length; i++)
        {
            if(i == number)
            {
                renderer.sharedMaterial = materials[number];
            }
        }
    }


}
