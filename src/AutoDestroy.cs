/*
 * Destroys its game object a set number of seconds after each enable, restarting the countdown if
 * it is enabled again before it fires.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour 
{
	public float destroyAfterSeconds = 2.0f;
	
	void OnEnable ()
	{
		if (IsInvoking("SelfDestroy"))
		{
			CancelInvoke("SelfDestroy");
		}
		
		Invoke("SelfDestroy", destroyAfterSeconds);
	}

	void SelfDestroy ()
	{
		if (gameObject)
		{
			Destroy(gameObject);
		}
	}
}
