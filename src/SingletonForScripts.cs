/*
 * A generic lazy singleton for a component: Instance returns the cached object, else finds one in
 * the scene, else creates a hidden object that carries it.
 */
using UnityEngine;

public class SingletonForScripts<T> : MonoBehaviour where T : Component
{
    static T _instance;
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    // HideAndDontSave keeps the created object out of the hierarchy and out of
                    // saved scenes.
                    _instance = new GameObject
                    {
                        hideFlags = HideFlags.HideAndDontSave
                    }.AddComponent(typeof(T)) as T;
                }
            }
            return _instance;
        }
    }

    /// <summary>
    /// Awake only registers the first instance it sees, so later copies stay alive while Instance
    /// keeps pointing at the first.
    /// </summary>
    public virtual void Awake()
    {
        //If instance is null then instance will store the reference of current class context
        if (_instance == null)
            _instance = this as T;
    }
}
