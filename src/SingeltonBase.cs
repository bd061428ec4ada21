using UnityEngine;


public class SingeltonBase<T> : MonoBehaviour where T : Component
{
    static T _instance;
    public static T Instance
    {
        get
        {
            // Lazy lookup: first an existing scene instance, otherwise a hidden new object that is
            // not saved and survives scene loads.
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    _instance = new GameObject
                    {
                        hideFlags = HideFlags.HideAndDontSave
                    }.AddComponent(typeof(T)) as T;
                }
            }
            return _instance;
        }
    }


    public virtual void Awake()
    {
        // Marks the object persistent before the duplicate check, so the first instance outlives
        // scene changes and later copies destroy themselves.
        DontDestroyOnLoad(gameObject);
        //If instance is null then instance will store the reference of current class context
        if (_instance == null)
            _instance = this as T;
        //if not null the gameobject will be destroyed
        else
            Destroy(gameObject);
    }

}
