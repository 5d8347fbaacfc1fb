/*
 * Destroys its own game object when SelfDestroy is called by name.
 */
using UnityEngine;

public class HintControl : MonoBehaviour
{
    void SelfDestroy()
    {
        Destroy(gameObject);
    }
}
