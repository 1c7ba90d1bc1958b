/*
 * Lazily resolves one instance per type T. Instance first searches the loaded scene and, only if
 * nothing is found, creates a new GameObject named after T's full type name. Later calls return
 * the cached instance.
 */
using UnityEngine;


public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{

    private static T _instance;
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
                if (_instance == null)
                {
                    _instance = new GameObject().AddComponent<T>();
                    _instance.name = _instance.GetType().FullName;
                }
            }
            return _instance;
        }
    }
}
