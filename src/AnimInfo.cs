using System;

#region Structs
/// <summary>
/// Animation information used for animation processing
/// </summary>
[Serializable]
public struct AnimInfo
{
    /// <summary>
    /// Serializable so Unity can save it, and only its public fields are serialized.
    /// </summary>
    public float currentNormalizedTime;			// Current animation normalized time
    public float previousNormalizedTime;			// Previous animation normalized time
    public float currentWeight;					// Current animation weight
    public float contributingWeight;				// Effective weight. Used to compute motion which depends on other motions

    public UnityEngine.Vector3 currentPosition;				// Current root motion position
    public UnityEngine.Vector3 previousPosition;				// Previous root motion position
    public UnityEngine.Vector3 startPosition;				// Position at normalized time = 0
    public UnityEngine.Vector3 endPosition;					// Position at normalized time = 1

    public UnityEngine.Vector3 currentAxis;					// Current axis for rotation
    public UnityEngine.Vector3 previousAxis;					// Previous axis for rotation
    public UnityEngine.Vector3 startAxis;						// Axis at normalized time = 0
    public UnityEngine.Vector3 endAxis;						// Axis at normalized time = 1

    /// <summary>
    /// A default Quaternion is all zeros, not identity, so set this before rotating with it.
    /// </summary>
    public UnityEngine.Quaternion totalRotation;						// Total rotation
}
#endregion
