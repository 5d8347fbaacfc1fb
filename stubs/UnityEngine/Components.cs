// Stand-in for Unity's engine (UnityEngine): camera, audio, particles, light and animator components.
using System;

namespace UnityEngine
{
	public class Camera : Component
	{
		const float FieldOfView = 60;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}

		/// <summary>From the camera through the screen point, with the field of view upright.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(FieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
			Vector3 d = new Vector3((position.x / Screen.width * 2 - 1) * tan * aspect, (position.y / Screen.height * 2 - 1) * tan, 1);
			return new Ray(transform.position, transform.rotation * d);
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	/// <summary>Plays for its clip's length, in real time.</summary>
	public class AudioSource : Component
	{
		public AudioClip clip;
		float end;
		public void Play() { end = clip ? Time.unscaledTime + clip.length : 0; }
		public void Stop() { end = 0; }
		public bool isPlaying { get { return Time.unscaledTime < end; } }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public bool playOnAwake;
		public void Play() { }
		public void Stop() { }
	}

	/// <summary>Emits in the frame's particle update while emit is on; a run of such frames is one burst.</summary>
	public class ParticleEmitter : Component
	{
		bool emitting;
		public int bursts;
		public bool emit;
		internal void Emit() { if (emit && !emitting) bursts++; emitting = emit; }
	}

	public class Light : Component
	{
		public bool enabled = true;
	}

	/// <summary>Holds the state last played; never in transition.</summary>
	public class Animator : Component
	{
		string state = "";
		public void Play(string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(state); }
		public bool IsInTransition(int layerIndex) { return false; }
	}

	public struct AnimatorStateInfo
	{
		readonly string state;
		internal AnimatorStateInfo(string state) { this.state = state; }
		public bool IsName(string name) { return name == state || name == "Base." + state; }
	}
}
