using UnityEngine;

public class ParticleEmit : MonoBehaviour
{
    private ParticleEmitter[] emitters;

    private void Awake()
    {
        emitters = GetComponentsInChildren<ParticleEmitter>();
    }

    private void OnEnable()
    {
        // Turning emission on and then off in the same frame gives one burst each time the object
        // is enabled.
        StartEmit();
        StopEmit();
    }

    private void StartEmit()
    {
        foreach (var each in emitters)
            each.emit = true;
    }

    private void StopEmit()
    {
        foreach (var each in emitters)
            each.emit = false;
    }
}
