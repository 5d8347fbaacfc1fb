using UnityEngine;

/// <summary>
/// On click, calls GrenadeSpawner.Spawn.
/// </summary>
public class BtnGrenade : MonoBehaviour {

    void OnClick()
    {
        GrenadeSpawner.Spawn();
    }
}
