/*
 * Keeps a sprite list searched by name, stops the run sound on Awake, and can destroy the main
 * menu object or spawn an explosion effect under a scene anchor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReferenceScript : MonoBehaviour {

    public Sprite[] sprites;

    GameObject Effect;

    void Awake()
    {
        SoundManager.Instance.stopRunSound();
    }

    void DestroyMainMenu()
    {
        Destroy(GameObject.FindWithTag("MainMenu"));
    }

    internal Sprite GetSprite(string name)
    {
        // A linear search returns the first sprite whose name matches exactly, or null when none
        // does.
        for (int i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name.Equals(name))
            {
                return sprites[i];
            }
        }
        return null;
    }

    public void InstantiateEffect()
    {
        Effect = (GameObject)Instantiate(Resources.Load("Effects/FireExplosion"));
        // The effect is parented first and its localPosition is then zeroed, which places it
        // exactly on the ParticlesPosition object.
        Effect.transform.parent = GameObject.Find("ParticlesPosition").transform;
        Effect.transform.localPosition = Vector3.zero;
    }

}
