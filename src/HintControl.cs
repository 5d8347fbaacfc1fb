using UnityEngine;

public class HintControl : MonoBehaviour
{
    /// <summary>
    /// No caller is shown; the method can be reached by name, such as through an animation event or
    /// Invoke.
    /// </summary>
    void SelfDestroy()
    {
        Destroy(gameObject);
    }
}
