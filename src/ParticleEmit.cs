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
        // Emission stays on until the next frame, so the emitters update once with it and give one
        // burst each time the object is enabled.
        StartEmit();
        Invoke("StopEmit", Time.deltaTime);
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
