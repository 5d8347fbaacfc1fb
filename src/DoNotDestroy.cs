/*
 * Keeps this object alive across scene loads once it wakes.
 */
using UnityEngine;

public class DoNotDestroy : MonoBehaviour {
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject); 
    }
}
