/*
 * Gives each subclass one shared instance, reached through Instance. The getter finds an existing
 * object or creates a hidden one, and Awake keeps the first registered instance and destroys the
 * GameObject of any duplicate.
 */
using UnityEngine;

public class SingeltonClass<T> : MonoBehaviour where T : Component
{
    private static T _instance;
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType (typeof(T)) as T;

                if (_instance == null)
                {
                    GameObject obj = new GameObject();
                    // HideAndDontSave keeps the created object out of the hierarchy and out of
                    // saved scenes.
                    obj.hideFlags = HideFlags.HideAndDontSave;
                    _instance = obj.AddComponent(typeof(T)) as T;
                }
            }

            return _instance;
        }
    }

    /// <summary>
    /// Subclasses that override Awake must call base.Awake, or duplicates are not destroyed.
    /// </summary>
    public virtual void Awake()
    {
        if (_instance == null)
        {
            _instance = this as T;
            
        }else if (_instance != this){
            Destroy(gameObject);
        }
    }
}
