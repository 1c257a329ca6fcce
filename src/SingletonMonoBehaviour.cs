/*
 * Lazily finds and caches a scene object of type T behind a static Instance; while none is found,
 * each read searches again and logs an error.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviour
	where T : MonoBehaviour
{		
    private static T instance;
 
    public static T Instance
    {
        get
        {
            if (instance == null)
            {
				instance = (T)FindObjectOfType(typeof(T));
                if (instance == null)
                {
                    Debug.LogError(typeof(T) + "is nothing");
                }   
            }
            return instance;
        }
    }
}
