/*
 * Gives each subclass T a lazily found static Instance. On first access it searches the scene with
 * FindObjectOfType and caches the result, logging an error and returning null when there is none.
 * OnDestroy clears the cache so that the next access searches again.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>
    /// Static per closed generic type, so each T keeps its own cached instance.
    /// </summary>
    protected static T instance;

    public static T Instance {
        get { 
            
            // This uses Unity's overloaded equality, so a destroyed object also counts as null and
            // triggers a new search.
            if (instance == null) {
                instance = (T)FindObjectOfType(typeof(T));
                if (instance == null){
                    Debug.LogError("An instance of "+ typeof(T) + 
                    " is needed in the scene, but there is none.");
                }
            }

    return instance;
            
        }
}

    /// <summary>
    /// Any destroyed object of this T clears the cache, even one that was not the cached instance.
    /// </summary>
    void OnDestroy(){
    instance = null;
    

}
}
