// Stand-in for iTween (the tween library), written from the game's calls: ValueTo on scaled time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Sends onupdate with each value (an int when from is an int), then oncomplete, to the target.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0), time = Number("time", 1);
		if (elapsed < delay) return;
		float p = time > 0 ? Mathf.Clamp((elapsed - delay) / time, 0f, 1f) : 1;
		float from = Number("from", 0), value = from + (Number("to", 0) - from) * p;
		if (args["onupdate"] != null)
			gameObject.SendMessage((string)args["onupdate"], args["from"] is int ? (object)(int)Math.Round(value) : value);
		if (p < 1) return;
		if (args["oncomplete"] != null) gameObject.SendMessage((string)args["oncomplete"]);
		Destroy(this);
	}

	float Number(string key, float otherwise) { return args[key] == null ? otherwise : Convert.ToSingle(args[key]); }
}
