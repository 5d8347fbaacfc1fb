using UnityEngine;

/// <summary>
/// Holds an empty Start method and does nothing at runtime.
/// </summary>
public class GameStart : MonoBehaviour
{
	void Start ()
    {
	
	}
}
