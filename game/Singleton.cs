/*
 * Gives each MonoBehaviour type T one lazily resolved instance: the getter reuses the cache, else
 * finds one in the scene, else creates a persistent GameObject named "_" plus T's name.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {
    private static T instance;

    public static T Instance {
        get {
            if (instance == null) {
                instance = FindObjectOfType<T>();
                if (instance == null) {                 
                    GameObject GO_T = new GameObject();
                    instance = GO_T.AddComponent<T>();
                    GO_T.name = "_" + typeof(T);
                    DontDestroyOnLoad(GO_T);
                }
            }
            return instance;
        }
    }

    void OnApplicationQuit()
    {
        instance = null;
    }
}
