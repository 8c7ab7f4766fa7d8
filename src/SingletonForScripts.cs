/*
 * Uses the same lazy lookup as SingeltonBase but without DontDestroyOnLoad or duplicate removal,
 * so the instance lives with its scene and extra copies stay. After the scene unloads, the
 * destroyed instance compares equal to null, so the next Instance call searches again.
 */
using UnityEngine;

public class SingletonForScripts<T> : MonoBehaviour where T : Component {
    private static T _instance;

    public static T Instance
    {
        get {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null) {
                    GameObject obj = new GameObject();
                    obj.hideFlags = HideFlags.HideAndDontSave;
                    _instance = obj.AddComponent(typeof(T)) as T;
                }
            }
            return _instance;
        }
    }

    public virtual void Awake() {
        if (_instance == null) { 
            _instance = this as T; 
        }

    }
}
