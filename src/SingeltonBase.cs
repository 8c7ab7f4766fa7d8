/*
 * Generic singleton for components that survive scene loads. Instance returns the cached
 * component, else one found in the scene, else adds one to a new hidden GameObject. Awake marks
 * the object persistent, keeps the first instance and destroys later duplicates.
 */
using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : Component {
    //instance存储当前对象实例
    private static T _instance;

    public static T Instance
    {
        get {
            //当前的T类对象为空，找静态的当前T对象，在需要时创建
            if (_instance == null)
            {
                //静态的当前T对象
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null)
                {
                    //创建
                    GameObject obj = new GameObject();
                    obj.hideFlags = HideFlags.HideAndDontSave;
                    _instance = obj.AddComponent(typeof(T)) as T;
                }
            }

            return _instance;
        }
    }

    public virtual void Awake() {
        DontDestroyOnLoad(gameObject);

        if (_instance == null)
        {
            _instance = this as T;
        }
        else if (_instance != this)
        {
            // The whole GameObject goes, together with any other components on it.
            Destroy(gameObject);
        }
    }
}
